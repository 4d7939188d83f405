// Stand-in for Unity's Vector3, Quaternion, Mathf and Random, with only what the scripts use. A
// Quaternion keeps its Euler angles, and turns a vector about the up axis alone.
using System;

namespace UnityEngine {

    public struct Vector3 {

        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp(t, 0, 1); }
    }

    public struct Quaternion {

        private Vector3 angles;

        public static Quaternion Euler(float x, float y, float z) {
            Quaternion q = new Quaternion();
            q.angles = new Vector3((x % 360 + 360) % 360, (y % 360 + 360) % 360, (z % 360 + 360) % 360);
            return q;
        }

        public Vector3 eulerAngles { get { return angles; } }

        /// <summary>
        /// The x and z angles are kept but never applied, whereas Unity's rotation applies all
        /// three.
        /// </summary>
        public static Vector3 operator *(Quaternion q, Vector3 v) {
            double yaw = q.angles.y * Math.PI / 180;
            return new Vector3((float)(v.x * Math.Cos(yaw) + v.z * Math.Sin(yaw)), v.y, (float)(v.z * Math.Cos(yaw) - v.x * Math.Sin(yaw)));
        }
    }

    public static class Mathf {
        public static float Max(float a, float b) { return Math.Max(a, b); }
        public static int Max(int a, int b) { return Math.Max(a, b); }
        /// <summary>
        /// Math.Clamp throws when min is greater than max, whereas Unity's Mathf.Clamp does not
        /// throw.
        /// </summary>
        public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }
        public static int Clamp(int value, int min, int max) { return Math.Clamp(value, min, max); }
        public static float MoveTowards(float current, float target, float maxDelta) {
            return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
        }
    }

    public static class Random {
        private static System.Random random = new System.Random();
        /// <summary>
        /// Never returns max, since NextDouble stays below 1, whereas Unity's float Range can
        /// return max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }
}
