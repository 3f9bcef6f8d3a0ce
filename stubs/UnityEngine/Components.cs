// Stand-in for the Unity engine: sound, particles, 2D colliders, UI and post-processing.
// Nothing is drawn or played: what the player would see or hear is printed.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        bool playing;

        /// <summary>
        /// Play while playing does nothing here and after Pause it resumes, while Unity's Play
        /// restarts the clip.
        /// </summary>
        public void Play()
        {
            Playing(true);
        }

        public void Pause()
        {
            Playing(false);
        }

        public void UnPause()
        {
            Playing(true);
        }

        void Playing(bool value)
        {
            if (value != playing)
            {
                Console.WriteLine("[" + gameObject.name + "] sound " + (value ? "playing" : "paused"));
            }
            playing = value;
        }
    }

    public class ParticleSystem : Component
    {
        Vector3 shapeRotation;
        float emissionRate;

        public ShapeModule shape
        {
            get { return new ShapeModule { system = this }; }
        }

        public EmissionModule emission
        {
            get { return new EmissionModule { system = this }; }
        }

        public struct ShapeModule
        {
            internal ParticleSystem system;

            public Vector3 rotation
            {
                get { return system.shapeRotation; }
                set { system.shapeRotation = value; }
            }
        }

        public struct EmissionModule
        {
            internal ParticleSystem system;

            //Particles a second
            public float rateOverTime
            {
                get { return system.emissionRate; }
                set { system.emissionRate = value; }
            }
        }
    }

    public class Collision2D
    {
        public readonly GameObject gameObject;

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public class CircleCollider2D : Behaviour
    {
        public float radius = 0.5f;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string value;

        public string text
        {
            get { return value; }
            set
            {
                if (value != this.value)
                {
                    Console.WriteLine("[" + gameObject.name + "] " + value);
                }
                this.value = value;
            }
        }
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }

    public class RawImage : Behaviour
    {
        public override bool enabled
        {
            get { return base.enabled; }
            set
            {
                if (value != base.enabled)
                {
                    Console.WriteLine("[" + gameObject.name + "] " + (value ? "shown" : "hidden"));
                }
                base.enabled = value;
            }
        }
    }
}

namespace UnityEngine.Rendering.PostProcessing
{
    public class ParameterOverride<T>
    {
        public T value;

        /// <summary>
        /// Unlike the post-processing package, which also sets overrideState, this only stores the
        /// value.
        /// </summary>
        public void Override(T x)
        {
            value = x;
        }
    }

    public class PostProcessEffectSettings : ScriptableObject
    {
        public ParameterOverride<bool> enabled = new ParameterOverride<bool>();
    }

    public class LensDistortion : PostProcessEffectSettings
    {
        public ParameterOverride<float> intensity = new ParameterOverride<float>();
    }

    public class PostProcessVolume : Component
    {
    }

    public class PostProcessManager
    {
        public static readonly PostProcessManager instance = new PostProcessManager();

        //A global volume in its own object that puts the effects on the whole screen
        public PostProcessVolume QuickVolume(int layer, float priority, params PostProcessEffectSettings[] settings)
        {
            // Priority is ignored and the settings are only printed; the package's QuickVolume
            // makes a global volume at that priority with a profile holding the settings.
            GameObject obj = new GameObject("Quick Volume") { layer = layer };
            Console.WriteLine("[" + obj.name + "] " + string.Join(", ", settings.Where(s => s.enabled.value).Select(s => s.GetType().Name)) + " on");
            return obj.AddComponent<PostProcessVolume>();
        }
    }
}
