// Stand-in for Unity's UnityEngine.GameObject: holds components and calls their messages by name
// as the engine does; an added Transform, as a RectTransform, takes the place of the old one.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        private static readonly List<GameObject> s_All = new List<GameObject>();
        private readonly List<Component> mComponents = new List<Component>();
        private bool mActiveSelf = true;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            s_All.Add(this);
            AddComponent(typeof(Transform));
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get { return mActiveSelf; } }

        /// <summary>
        /// Only the object's own active flag is checked, unlike Unity, which also skips objects
        /// under an inactive parent.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in s_All)
            {
                string path = go.name;
                for (Transform t = go.transform.parent; t != null; t = t.parent)
                {
                    path = t.gameObject.name + "/" + path;
                }
                if (go.mActiveSelf && (path == name || path.EndsWith("/" + name)))
                {
                    return go;
                }
            }
            return null;
        }

        /// <summary>
        /// Only this object's behaviours are told, unlike Unity, where the children under it are
        /// disabled or enabled too.
        /// </summary>
        public void SetActive(bool value)
        {
            if (mActiveSelf == value)
            {
                return;
            }
            mActiveSelf = value;
            foreach (Behaviour behaviour in mComponents.OfType<Behaviour>().ToArray())
            {
                behaviour.onActiveChanged(value);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            if (component is Transform)
            {
                mComponents.Remove(transform);
                transform = (Transform)component;
            }
            mComponents.Add(component);
            if (mActiveSelf && component is Behaviour)
            {
                ((Behaviour)component).onActiveChanged(true);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return mComponents.Find(type.IsInstanceOfType);
        }

        public Component GetComponent(string type)
        {
            return mComponents.Find(c => c.GetType().Name == type);
        }

        public T[] GetComponents<T>()
        {
            return mComponents.OfType<T>().ToArray();
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>(mComponents.OfType<T>());
            foreach (Transform child in transform.mChildren)
            {
                if (child.gameObject.mActiveSelf)
                {
                    found.AddRange(child.gameObject.GetComponentsInChildren<T>());
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// A method that no component has is skipped silently, unlike Unity's default, which logs
        /// an error for a missing receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in mComponents.ToArray())
            {
                component.receive(methodName, value);
            }
        }
    }
}
