// Stand-in for the Unity engine, which cannot run here: the space a rotation is applied in.
namespace UnityEngine {
    public enum Space {
        World,
        Self
    }
}
