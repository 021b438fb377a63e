// Stand-in for the Unity engine, which cannot run here: a point or direction in space.
using N = System.Numerics;

namespace UnityEngine {
    /// <summary>
    /// This stub defines only subtraction and scaling by a float, while Unity's Vector3 also has
    /// addition, division and more.
    /// </summary>
    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public float magnitude { get { return ToNumerics().Length(); } }

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator -(Vector3 a, Vector3 b) {
            return FromNumerics(a.ToNumerics() - b.ToNumerics());
        }

        public static Vector3 operator *(Vector3 a, float d) {
            return FromNumerics(a.ToNumerics() * d);
        }

        public override string ToString() {
            return $"({x:F2}, {y:F2}, {z:F2})";
        }

        internal N.Vector3 ToNumerics() {
            return new N.Vector3(x, y, z);
        }

        internal static Vector3 FromNumerics(N.Vector3 v) {
            return new Vector3(v.X, v.Y, v.Z);
        }
    }
}
