// Stand-in for the Unity engine, which cannot run here: a sphere for overlaps; no physics runs.
namespace UnityEngine {
    public class SphereCollider : Component {
        public float radius;

        public bool isTrigger;
    }
}
