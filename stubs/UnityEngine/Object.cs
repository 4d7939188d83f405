// Stand-in for Unity's UnityEngine.Object, Component, Behaviour and MonoBehaviour: not the engine,
// only the members the game's scripts call. Script messages (Awake, Start, Update, ...) are found by
// name, as Unity does, private ones included.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

    public class Object {

        internal bool destroyed;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) {
            bool aNull = (object)a == null || a.destroyed;
            bool bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : (object)a == (object)b;
        }

        public static bool operator !=(Object a, Object b) {
            return !(a == b);
        }

        public override bool Equals(object other) {
            return (object)this == other;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public static Object FindObjectOfType(Type type) {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

        // Active objects only, as in Unity.
        public static Object[] FindObjectsOfType(Type type) {
            List<Object> found = new List<Object>();
            foreach (GameObject go in GameObject.all) {
                if (go.activeInHierarchy) {
                    found.AddRange(go.components.FindAll(type.IsInstanceOfType));
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// Only a GameObject can be destroyed here, and any other Object fails the cast, whereas
        /// Unity's Destroy also removes a single component.
        /// </summary>
        public static void Destroy(Object obj) {
            ((GameObject)obj).destroy();
        }

        // One scene only: nothing to keep.
        public static void DontDestroyOnLoad(Object obj) {
        }
    }

    public class Component : Object {

        public GameObject gameObject;

        public Transform transform {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component {
    }

    public class MonoBehaviour : Behaviour {

        private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        private bool isAwake;
        private bool isStarted;

        internal void activate(bool active) {
            if (active && !isAwake) {
                isAwake = true;
                call("Awake");
            }
            call(active ? "OnEnable" : "OnDisable");
        }

        internal void start() {
            if (!isStarted) {
                isStarted = true;
                call("Start");
            }
        }

        internal void call(string method, params object[] args) {
            string key = GetType().FullName + "." + method;
            MethodInfo info;
            if (!methods.TryGetValue(key, out info)) {
                info = methods[key] = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (info != null) {
                info.Invoke(this, info.GetParameters().Length == 0 ? null : args);
            }
        }
    }
}
