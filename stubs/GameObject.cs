/*
 * Stand-in for the Unity engine's object model, not served by any registry: only the members this
 * project calls. GameObjects form a tree through their Transforms and carry a list of components;
 * Instantiate deep-copies a tree with its components and calls Awake on the copied MonoBehaviours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var copy = original.CopyTree();
            copy.name = original.name + "(Clone)";
            copy.EnterScene();
            copy.transform.SetParent(parent, false);
            copy.CallAwake();
            return copy;
        }

        /// <summary>
        /// Destroys at once, not at the end of the frame: the object leaves its parent and the scene.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Only GameObjects can be destroyed in this stub, and a component fails the cast,
            // whereas Unity's Destroy also takes a component and removes just that component from
            // its object.
            var go = (GameObject)obj;
            go.transform.SetParent(null);
            GameObject.sceneRoots.Remove(go);
            go.inScene = false;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> sceneRoots = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();
        internal bool inScene;

        public GameObject(string name) : this(name, false, true) { }

        internal GameObject(string name, bool rect, bool inScene)
        {
            this.name = name;
            transform = rect ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
            this.inScene = inScene;
            if (inScene) sceneRoots.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && inScene && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (inScene) component.CallAwake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Finds an active object by its path from a scene root, such as "Canvas/Select/ButtonA".
        /// </summary>
        public static GameObject Find(string path)
        {
            var parts = path.Split('/', 2);
            // A name with no slash matches only scene roots here, while Unity's Find searches
            // every active object for that name.
            var root = sceneRoots.FirstOrDefault(r => r.name == parts[0] && r.activeSelf);
            var found = root == null || parts.Length == 1 ? root?.transform : root.transform.Find(parts[1]);
            return found != null && found.gameObject.activeInHierarchy ? found.gameObject : null;
        }

        internal GameObject CopyTree()
        {
            var copy = new GameObject(name, transform is RectTransform, false) { tag = tag, activeSelf = activeSelf };
            copy.transform.localPosition = transform.localPosition;
            foreach (var component in components.Where(c => c != transform))
                copy.components.Add(component.CloneFor(copy));
            foreach (var child in transform.children)
                child.gameObject.CopyTree().transform.SetParent(copy.transform, false);
            return copy;
        }

        internal void EnterScene()
        {
            inScene = true;
            foreach (var child in transform.children) child.gameObject.EnterScene();
        }

        internal void CallAwake()
        {
            // Awake runs here whether or not the object is active, whereas Unity waits until the
            // object is active to call it.
            foreach (var component in components) component.CallAwake();
            foreach (var child in transform.children.ToList()) child.gameObject.CallAwake();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CloneFor(GameObject go)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = go;
            return copy;
        }

        internal void CallAwake() =>
            GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 localPosition { get; set; }
        public Vector3 position
        {
            // Positions just add along the parent chain, with none of the rotation or scale that
            // Unity's Transform applies.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            var world = position;
            if (parent != null) parent.children.Remove(this);
            else GameObject.sceneRoots.Remove(gameObject);
            parent = newParent;
            if (parent != null) parent.children.Add(this);
            else if (gameObject.inScene) GameObject.sceneRoots.Add(gameObject);
            if (worldPositionStays) position = world;
        }

        public void SetAsLastSibling()
        {
            parent.children.Remove(this);
            parent.children.Add(this);
        }

        public Transform Find(string path)
        {
            var found = this;
            foreach (var part in path.Split('/'))
            {
                found = found.children.FirstOrDefault(c => c.name == part);
                if (found == null) return null;
            }
            return found;
        }
    }

    public class RectTransform : Transform { }
}
