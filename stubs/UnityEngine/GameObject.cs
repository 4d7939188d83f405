// Stand-in for Unity's GameObject and Transform. Positions are world positions; a parent only
// decides what is active.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

    public class GameObject : Object {

        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();

        public string name;
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name) {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeInHierarchy {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Rigidbody rigidbody {
            get { return GetComponent<Rigidbody>(); }
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (!Engine.isLoading && activeInHierarchy && component is MonoBehaviour) {
                (component as MonoBehaviour).activate(true);
            }
            return component;
        }

        public T GetComponent<T>() where T : class {
            foreach (Component component in components) {
                if (component is T) {
                    return component as T;
                }
            }
            return null;
        }

        public void SetActive(bool value) {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (wasActive != activeInHierarchy && !Engine.isLoading) {
                notify(!wasActive);
            }
        }

        // This object's scripts and its active children's hear that they entered or left the
        // active hierarchy.
        internal void notify(bool active) {
            foreach (Component component in components.ToArray()) {
                if (component is MonoBehaviour) {
                    (component as MonoBehaviour).activate(active);
                }
            }
            foreach (Transform child in transform.children.ToArray()) {
                if (child.gameObject.activeSelf) {
                    child.gameObject.notify(active);
                }
            }
        }

        public void SendMessage(string method, object value = null) {
            foreach (Component component in components.ToArray()) {
                if (component is MonoBehaviour) {
                    (component as MonoBehaviour).call(method, value);
                }
            }
        }

        internal void destroy() {
            if (activeInHierarchy) {
                notify(false);
            }
            foreach (Transform child in transform.children.ToArray()) {
                child.gameObject.destroy();
            }
            transform.parent = null;
            components.ForEach(component => component.destroyed = true);
            destroyed = true;
            all.Remove(this);
        }
    }

    public class Transform : Component, IEnumerable {

        internal List<Transform> children = new List<Transform>();
        private Transform mParent;

        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent {
            get { return mParent; }
            set {
                if (mParent != null) {
                    mParent.children.Remove(this);
                }
                mParent = value;
                if (value != null) {
                    value.children.Add(this);
                }
            }
        }

        public Vector3 forward {
            get { return rotation * Vector3.forward; }
        }

        public void Rotate(Vector3 eulerAngles) {
            rotation = Quaternion.Euler(rotation.eulerAngles.x + eulerAngles.x, rotation.eulerAngles.y + eulerAngles.y, rotation.eulerAngles.z + eulerAngles.z);
        }

        public IEnumerator GetEnumerator() {
            return children.ToArray().GetEnumerator();
        }
    }
}
