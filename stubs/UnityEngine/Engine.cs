// Stand-in for the Unity engine's frame loop and its small static services (Time, Debug,
// Application, iPhoneSettings) and components (Rigidbody, Camera, Collision). Engine is not a
// Unity class: it is what the player does around the scripts.
using System;

namespace UnityEngine {

    public static class Engine {

        public static bool isLoading;

        // A new scene: the old one is destroyed, the new one built, then its active objects wake.
        public static void load(Action build) {
            foreach (GameObject go in GameObject.all.ToArray()) {
                if (!go.destroyed && go.transform.parent == null) {
                    go.destroy();
                }
            }
            isLoading = true;
            build();
            isLoading = false;
            foreach (GameObject go in GameObject.all.ToArray()) {
                if (go.transform.parent == null && go.activeSelf) {
                    go.notify(true);
                }
            }
        }

        // One frame: Start where due, Update, the rigidbodies moved, then LateUpdate.
        public static void frame(float seconds) {
            Time.deltaTime = seconds * Time.timeScale;
            each(script => script.start());
            each(script => { script.start(); script.call("Update"); });
            foreach (Object body in Object.FindObjectsOfType(typeof(Rigidbody))) {
                Rigidbody rigidbody = (Rigidbody)body;
                rigidbody.transform.position = rigidbody.transform.position + rigidbody.velocity * Time.deltaTime;
            }
            each(script => script.call("LateUpdate"));
        }

        private static void each(Action<MonoBehaviour> action) {
            foreach (GameObject go in GameObject.all.ToArray()) {
                foreach (Component component in go.components.ToArray()) {
                    if (component is MonoBehaviour && go.activeInHierarchy) {
                        action(component as MonoBehaviour);
                    }
                }
            }
        }
    }

    public static class Time {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    public enum RuntimePlatform {
        OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer
    }

    public static class Application {

        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static string persistentDataPath;

        public static void OpenURL(string url) {
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public enum iPhoneGeneration {
        Unknown, iPhone4, iPhone5, iPad1Gen, iPad2Gen, iPad3Gen, iPad4Gen, iPad5Gen, iPadMini1Gen, iPadMini2Gen, iPhoneUnknown, iPadUnknown
    }

    public static class iPhoneSettings {
        public static iPhoneGeneration generation;
    }

    public class Rigidbody : Component {
        public Vector3 velocity;
        public Vector3 angularVelocity;
    }

    public class Camera : Behaviour {
    }

    public class Collision {
        public GameObject gameObject;
    }
}
