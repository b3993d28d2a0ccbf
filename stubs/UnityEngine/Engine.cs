// Stand-in for Unity: the engine's loop, the stand-in's own. Awake, then Start, then each frame
// Update, on the behaviours of active objects; after Update, the coroutines that were waiting. No
// rendering, no physics simulation, no input system: the host calls what those would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        class Routine
        {
            public IEnumerator body;
            public float wait;
        }

        static readonly List<Routine> routines = new List<Routine>();

        /// <summary>
        /// Empties the scene and restores the clock, as a fresh start of the player would.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            Time.timeScale = 1;
            Time.fixedDeltaTime = .02f;
            Time.deltaTime = Time.unscaledDeltaTime = 0;
        }

        public static void Start()
        {
            SendToAll("Awake");
            SendToAll("Start");
        }

        /// <summary>
        /// One frame of the given real seconds: Update, then the coroutines whose wait, counted in
        /// scaled time, is over. Coroutines started during this frame wait for the next one.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Routine[] waiting = routines.ToArray();
            SendToAll("Update");
            foreach (Routine routine in waiting)
            {
                routine.wait -= Time.deltaTime;
                if (routine.wait <= 0)
                {
                    routines.Remove(routine);
                    Run(routine.body);
                }
            }
        }

        /// <summary>
        /// Calls the method, public or not, on every behaviour of the object that has it, as Unity
        /// sends OnTriggerEnter.
        /// </summary>
        public static void Send(GameObject target, string method, params object[] args)
        {
            foreach (Component component in target.components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    Call(behaviour, method, args);
                }
            }
        }

        /// <summary>
        /// Calls the method if the behaviour has it; one that returns an IEnumerator is started as a
        /// coroutine. An exception is printed and the game goes on, as in Unity.
        /// </summary>
        public static void Call(MonoBehaviour behaviour, string method, params object[] args)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                if (info?.Invoke(behaviour, args) is IEnumerator routine)
                {
                    behaviour.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Print(e.InnerException, behaviour.GetType().Name + "." + method);
            }
        }

        static void SendToAll(string method)
        {
            foreach (GameObject o in objects.ToArray())
            {
                if (o.activeSelf)
                {
                    Send(o, method);
                }
            }
        }

        /// <summary>
        /// Steps the routine to its next yield and keeps it while it yields: a WaitForSeconds waits
        /// its seconds, anything else one frame.
        /// </summary>
        internal static void Run(IEnumerator body)
        {
            try
            {
                if (body.MoveNext())
                {
                    routines.Add(new Routine { body = body, wait = body.Current is WaitForSeconds w ? w.seconds : 0 });
                }
            }
            catch (Exception e)
            {
                Print(e, "coroutine");
            }
        }

        static void Print(Exception e, string where)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " (in " + where + ")");
        }
    }
}
