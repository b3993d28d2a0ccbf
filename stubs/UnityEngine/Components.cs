// Stand-in for Unity: the built-in components the scripts use. Nothing is drawn, simulated or heard:
// each keeps the state that the scripts set, so the host and the tests can read it.
using System;

namespace UnityEngine
{
    public class Animator : Component
    {
        /// <summary>
        /// The state Play was last asked for.
        /// </summary>
        public string state;

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class ParticleSystem : Component
    {
        public float emissionRate;
        public float startLifetime;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public enum ForceMode
    {
        VelocityChange
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity;
        public Vector3 velocity;

        /// <summary>
        /// A velocity change adds straight to the velocity; a kinematic body takes no force.
        /// </summary>
        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            if (!isKinematic)
            {
                velocity += new Vector3(x, y, z);
            }
        }
    }

    public class Collider : Component
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume;
        public float pitch;
        public bool loop;
        public bool playOnAwake;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float unscaledDeltaTime;
        public static float timeScale = 1;
        public static float fixedDeltaTime = .02f;
    }

    public static class Debug
    {
        public static void LogWarning(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The save folder; the host sets it.
        /// </summary>
        public static string persistentDataPath = ".";
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class HideInInspector : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

// The scripts name these namespaces in using lines and call nothing in them; each holds one empty type.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    public class Leaderboard
    {
    }
}
