// Stand-in for Unity: its scene objects, with only the members the game's scripts call. Objects live
// in Engine.objects, which takes the place of the loaded scene.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Takes a GameObject out of the scene, so it gets no more frames and is no longer found.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.objects.Remove(obj as GameObject);
        }

        /// <summary>
        /// There is only one scene and it is never unloaded, so every object already lasts.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }

        public Component GetComponent(string type)
        {
            return components.Find(c => c.GetType().Name == type);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// The first active object with that tag, or null.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// Turns the object by angle degrees about the axis through point, position and rotation both.
        /// </summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine up to its first yield now; Engine.Frame resumes it after each wait.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(routine);
        }
    }
}
