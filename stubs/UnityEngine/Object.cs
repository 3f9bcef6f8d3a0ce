// Stand-in for the Unity engine: game objects, their components and transforms.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return (GameObject)Engine.Clone(original, null, position, rotation)[original];
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Component
        {
            return (T)Engine.Clone(original.gameObject, parent, original.transform.position, original.transform.rotation)[original];
        }

        //Removes the object at the end of the frame, or after t seconds
        public static void Destroy(GameObject obj, float t = 0f)
        {
            // Takes only a GameObject, unlike Unity, whose Destroy can also remove a single
            // component.
            Engine.destroys.Add((obj, Time.time + t));
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal bool active = true;
        internal bool prefab;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        internal bool activeInHierarchy
        {
            get { return active && !prefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public static GameObject Find(string name)
        {
            // Matches the whole name only, unlike Unity, where a name containing slashes is read
            // as a path through parents.
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeInHierarchy)
            {
                Engine.Awake(component);
            }
            return component;
        }

        public void SetActive(bool value)
        {
            active = value;
            if (activeInHierarchy)
            {
                Engine.Awake(this);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Only a stored flag: the frame loop still calls Update and FixedUpdate on a disabled
        /// script, unlike Unity, which skips them.
        /// </summary>
        public virtual bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        //Turns by the Euler angles in degrees, z first, then x, then y
        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.AngleAxis(eulers.y, new Vector3(0, 1, 0)) * Quaternion.AngleAxis(eulers.x, new Vector3(1, 0, 0)) * Quaternion.AngleAxis(eulers.z, new Vector3(0, 0, 1));
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }
}
