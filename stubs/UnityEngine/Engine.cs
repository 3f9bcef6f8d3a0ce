// Stand-in for the Unity engine: the scene's objects and the frame loop that runs their scripts.
// It draws nothing; what would be on the screen is printed as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        //Scene builders by scene name, registered by the start
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        //Keys held down this frame
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        //Set by Application.Quit, the loop ends after the frame
        public static bool quit;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(GameObject obj, float at)> destroys = new List<(GameObject, float)>();
        internal static string nextScene;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        static HashSet<(CircleCollider2D, CircleCollider2D)> touching = new HashSet<(CircleCollider2D, CircleCollider2D)>();
        static int frames;

        //A template that Instantiate copies; it is not updated, found or collided
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            prefab.prefab = true;
            return prefab;
        }

        //Every object that is in the scene and active
        public static List<GameObject> Live()
        {
            return objects.Where(o => o.activeInHierarchy).ToList();
        }

        //Unloads the current scene and builds the named one
        public static void Load(string name)
        {
            Unload();
            nextScene = null;
            Console.WriteLine("== " + name + " ==");
            scenes[name]();
        }

        //Destroys every object of the scene, as Unity does on a scene change or on quit
        public static void Unload()
        {
            foreach (GameObject obj in objects.ToList())
            {
                Remove(obj);
            }
            destroys.Clear();
            coroutines.Clear();
            touching.Clear();
        }

        //One frame of game time, with one fixed update
        public static void Frame()
        {
            List<MonoBehaviour> scripts = Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            Send(scripts, "FixedUpdate");
            Collide();
            Send(scripts, "Update");

            var due = coroutines.Where(c => c.at <= Time.time).ToList();
            coroutines.RemoveAll(c => c.at <= Time.time);
            foreach (var c in due.Where(c => objects.Contains(c.owner.gameObject)))
            {
                Resume(c.owner, c.routine);
            }

            foreach (var d in destroys.Where(d => d.at <= Time.time).ToList())
            {
                destroys.Remove(d);
                Remove(d.obj);
            }
            if (nextScene != null)
            {
                Load(nextScene);
            }
            if (quit)
            {
                Unload();
            }
            frames++;
            Time.time = frames * Time.fixedDeltaTime;
        }

        //Runs a coroutine up to its next yield
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
                coroutines.Add((owner, routine, Time.time + wait));
            }
        }

        internal static void Awake(GameObject obj)
        {
            foreach (Component c in obj.components)
            {
                Awake(c);
            }
            foreach (Transform child in obj.transform.children)
            {
                if (child.gameObject.activeInHierarchy)
                {
                    Awake(child.gameObject);
                }
            }
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour script && !script.awoken)
            {
                script.awoken = true;
                Send(script, "Awake");
            }
        }

        //Copies an object with its components and children into the scene; the map leads from each original to its copy
        internal static Dictionary<object, object> Clone(GameObject original, Transform parent, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            GameObject root = Copy(original, parent, map);
            root.name = original.name + "(Clone)";
            root.transform.position = position;
            root.transform.rotation = rotation;
            //Fields that pointed at the original's own objects now point at the copy's
            foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
            {
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(c);
                        if (value != null && map.TryGetValue(value, out object copy))
                        {
                            f.SetValue(c, copy);
                        }
                    }
                }
            }
            if (root.activeInHierarchy)
            {
                Awake(root);
            }
            return map;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<object, object> map)
        {
            GameObject obj = new GameObject(original.name) { tag = original.tag, layer = original.layer, active = original.active };
            obj.transform.parent = parent;
            obj.transform.position = original.transform.position;
            obj.transform.rotation = original.transform.rotation;
            map[original] = obj;
            map[original.transform] = obj.transform;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component copy = c.Copy();
                obj.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, obj.transform, map);
            }
            return obj;
        }

        //Takes an object and its children out of the scene
        static void Remove(GameObject obj)
        {
            if (!objects.Remove(obj))
            {
                return;
            }
            foreach (Transform child in obj.transform.children.ToList())
            {
                Remove(child.gameObject);
            }
            foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().Where(s => s.awoken))
            {
                Send(script, "OnDestroy");
            }
        }

        //Circle colliders that begin to overlap tell each other's scripts
        static void Collide()
        {
            List<CircleCollider2D> colliders = Live().SelectMany(o => o.components.OfType<CircleCollider2D>()).ToList();
            var now = new HashSet<(CircleCollider2D, CircleCollider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    CircleCollider2D a = colliders[i];
                    CircleCollider2D b = colliders[j];
                    Vector3 d = a.transform.position - b.transform.position;
                    if (d.x * d.x + d.y * d.y < (a.radius + b.radius) * (a.radius + b.radius))
                    {
                        now.Add((a, b));
                        if (!touching.Contains((a, b)))
                        {
                            Hit(a.gameObject, b.gameObject);
                            Hit(b.gameObject, a.gameObject);
                        }
                    }
                }
            }
            touching = now;
        }

        static void Hit(GameObject obj, GameObject other)
        {
            foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, "OnCollisionEnter2D", new Collision2D(other));
            }
        }

        static void Send(List<MonoBehaviour> scripts, string message)
        {
            foreach (MonoBehaviour script in scripts)
            {
                Send(script, message);
            }
        }

        //Calls a script's message method, private or not, as Unity does
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
