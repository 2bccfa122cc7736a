// Stand-in for the Unity engine's scene objects: Object, Component, MonoBehaviour, GameObject and Transform.
// Only what the game's scripts call. A parent passes its position on to its children, not its rotation or scale.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public virtual string name { get; set; }

        /// <summary>Copies a GameObject with its components and their field values into the scene.</summary>
        public static T Instantiate<T>(T original) where T : Object {
            GameObject src = original as GameObject;
            GameObject copy = new GameObject(src.name + "(Clone)", true);
            copy.tag = src.tag;
            copy.layer = src.layer;
            copy.m_Components.Clear();
            foreach (Component c in src.m_Components) {
                copy.Add(c.CloneFor(copy));
            }
            copy.SetActive(src.activeSelf);
            return (T)(Object)copy;
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        internal virtual Component CloneFor(GameObject owner) {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class MonoBehaviour : Component {
        internal bool m_bAwake, m_bStarted;

        internal override Component CloneFor(GameObject owner) {
            MonoBehaviour c = (MonoBehaviour)base.CloneFor(owner);
            c.m_bAwake = c.m_bStarted = false;
            return c;
        }

        internal void Wake() {
            if (!m_bAwake) {
                m_bAwake = true;
                Call("Awake");
            }
        }

        /// <summary>Calls the script's own message method (Awake, Start, Update ...) when it has one.</summary>
        internal void Call(string method, params object[] args) {
            foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                if (m.Name == method && m.GetParameters().Length == args.Length) {
                    m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return;
                }
            }
        }
    }

    public class GameObject : Object {
        internal static readonly List<GameObject> s_Scene = new List<GameObject>();
        internal readonly List<Component> m_Components = new List<Component>();
        readonly bool m_bInScene;
        bool m_bActive = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name) : this(name, true) {
        }

        /// <summary>A prefab loaded from Resources is not in the scene: it never wakes or runs.</summary>
        internal GameObject(string name, bool inScene) {
            this.name = name;
            m_bInScene = inScene;
            Add(new Transform());
            if (inScene) {
                s_Scene.Add(this);
            }
        }

        public Transform transform { get { return (Transform)m_Components[0]; } }
        public bool activeSelf { get { return m_bActive; } }
        public bool activeInHierarchy {
            get { return m_bActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only Awake runs here; Unity also calls OnEnable and OnDisable when an object's active
        /// state changes.
        /// </summary>
        public void SetActive(bool value) {
            m_bActive = value;
            Wake();
        }

        /// <summary>Awake, in Unity's manner, for every script of an object active in the scene and of its active children.</summary>
        void Wake() {
            if (!m_bInScene || !activeInHierarchy) {
                return;
            }
            foreach (Component c in m_Components.ToArray()) {
                (c as MonoBehaviour)?.Wake();
            }
            foreach (Transform child in transform.m_Children.ToArray()) {
                child.gameObject.Wake();
            }
        }

        /// <summary>A Transform added here (a RectTransform) takes the place of the object's transform, before it has children.</summary>
        internal void Add(Component c) {
            c.gameObject = this;
            if (c is Transform t && m_Components.Count > 0) {
                Transform old = transform;
                t.localPosition = old.localPosition;
                t.m_Parent = old.m_Parent;
                if (t.m_Parent != null) {
                    t.m_Parent.m_Children[t.m_Parent.m_Children.IndexOf(old)] = t;
                }
                m_Components[0] = c;
            }
            else {
                m_Components.Add(c);
            }
        }

        public T AddComponent<T>() where T : Component, new() {
            T c = new T();
            Add(c);
            Wake();
            return c;
        }

        public T GetComponent<T>() {
            foreach (Component c in m_Components) {
                if (c is T t) {
                    return t;
                }
            }
            return default(T);
        }

        /// <summary>
        /// A message that no script handles is ignored here, whereas Unity's default SendMessage
        /// logs an error for a missing receiver.
        /// </summary>
        public void SendMessage(string methodName, object value) {
            foreach (Component c in m_Components.ToArray()) {
                (c as MonoBehaviour)?.Call(methodName, value);
            }
        }

        /// <summary>An active object by name, or by a hierarchy path such as "GUIRoot/Canvas_UI".</summary>
        public static GameObject Find(string name) {
            string[] path = name.Split('/');
            foreach (GameObject go in s_Scene) {
                Transform t = go.transform;
                int i = path.Length - 1;
                while (i >= 0 && t != null && t.name == path[i]) {
                    t = t.parent;
                    i--;
                }
                if (i < 0 && go.activeInHierarchy) {
                    return go;
                }
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag) {
            // A tag that is not defined gives null here, unlike Unity, which throws.
            foreach (GameObject go in s_Scene) {
                if (go.tag == tag && go.activeInHierarchy) {
                    return go;
                }
            }
            return null;
        }
    }

    public class Transform : Component {
        internal Transform m_Parent;
        internal List<Transform> m_Children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get { return m_Parent; } }
        public Vector3 position {
            get { return m_Parent == null ? localPosition : m_Parent.position + localPosition; }
            set { localPosition = m_Parent == null ? value : value - m_Parent.position; }
        }

        /// <summary>Keeps the world position, as Unity does by default.</summary>
        public void SetParent(Transform p) {
            Vector3 world = position;
            if (m_Parent != null) {
                m_Parent.m_Children.Remove(this);
            }
            m_Parent = p;
            if (p != null) {
                p.m_Children.Add(this);
            }
            position = world;
        }

        internal override Component CloneFor(GameObject owner) {
            Transform t = (Transform)base.CloneFor(owner);
            t.m_Parent = null;
            t.m_Children = new List<Transform>();
            return t;
        }

        /// <summary>Turns a local direction by the Euler angles in Unity's order: z, then x, then y.</summary>
        internal Vector3 Dir(Vector3 v) {
            float d = (float)System.Math.PI / 180f;
            float cz = (float)System.Math.Cos(localEulerAngles.z * d), sz = (float)System.Math.Sin(localEulerAngles.z * d);
            float cx = (float)System.Math.Cos(localEulerAngles.x * d), sx = (float)System.Math.Sin(localEulerAngles.x * d);
            float cy = (float)System.Math.Cos(localEulerAngles.y * d), sy = (float)System.Math.Sin(localEulerAngles.y * d);
            v = new Vector3(v.x * cz - v.y * sz, v.x * sz + v.y * cz, v.z);
            v = new Vector3(v.x, v.y * cx - v.z * sx, v.y * sx + v.z * cx);
            return new Vector3(v.x * cy + v.z * sy, v.y, -v.x * sy + v.z * cy);
        }
    }

    /// <summary>
    /// Empty here: Unity's RectTransform adds anchors, pivot and sizeDelta, none of which exist in
    /// this stub.
    /// </summary>
    public class RectTransform : Transform {
    }
}
