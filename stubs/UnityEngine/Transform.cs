// Stand-in for the Unity engine, which cannot run here: place, turn and size, in a parent chain.
// Left-handed axes as the engine's: x right, y up, z forward.
using System.Collections;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine {
    public class Transform : Component, IEnumerable {
        private readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;

        public N.Quaternion localRotation = N.Quaternion.Identity;

        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get; private set; }

        private N.Matrix4x4 localToWorld {
            get {
                N.Matrix4x4 local = N.Matrix4x4.CreateScale(localScale.ToNumerics()) *
                    N.Matrix4x4.CreateFromQuaternion(localRotation) * N.Matrix4x4.CreateTranslation(localPosition.ToNumerics());
                return parent == null ? local : local * parent.localToWorld;
            }
        }

        private N.Quaternion rotation {
            get { return parent == null ? localRotation : N.Quaternion.Concatenate(localRotation, parent.rotation); }
        }

        public Vector3 position {
            get { return Vector3.FromNumerics(localToWorld.Translation); }
            set {
                N.Matrix4x4 parentToLocal = N.Matrix4x4.Identity;
                if (parent != null) {
                    N.Matrix4x4.Invert(parent.localToWorld, out parentToLocal);
                }
                localPosition = Vector3.FromNumerics(N.Vector3.Transform(value.ToNumerics(), parentToLocal));
            }
        }

        // The product of the scales up the parent chain.
        public Vector3 lossyScale {
            get {
                N.Vector3 scale = localScale.ToNumerics();
                return Vector3.FromNumerics(parent == null ? scale : scale * parent.lossyScale.ToNumerics());
            }
        }

        public Vector3 up { get { return Vector3.FromNumerics(N.Vector3.Transform(N.Vector3.UnitY, rotation)); } }

        public Vector3 forward { get { return Vector3.FromNumerics(N.Vector3.Transform(N.Vector3.UnitZ, rotation)); } }

        // The stand-in keeps the local values, as the engine does when worldPositionStays is false.
        public void SetParent(Transform parent, bool worldPositionStays) {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        // Turns the transform so that its forward points at worldPosition and its up toward worldUp.
        public void LookAt(Vector3 worldPosition, Vector3 worldUp) {
            N.Vector3 forward = N.Vector3.Normalize(worldPosition.ToNumerics() - position.ToNumerics());
            N.Vector3 right = N.Vector3.Normalize(N.Vector3.Cross(worldUp.ToNumerics(), forward));
            N.Vector3 up = N.Vector3.Cross(forward, right);
            N.Quaternion world = N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(
                right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1));
            localRotation = parent == null ? world : N.Quaternion.Concatenate(world, N.Quaternion.Inverse(parent.rotation));
        }

        public IEnumerator GetEnumerator() {
            return children.GetEnumerator();
        }

        internal void CopyLocal(Transform source) {
            localPosition = source.localPosition;
            localRotation = source.localRotation;
            localScale = source.localScale;
        }
    }
}
