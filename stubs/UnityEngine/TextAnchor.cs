// Stand-in for the Unity engine, which cannot run here: the point of a text at its position.
namespace UnityEngine {
    public enum TextAnchor {
        LowerCenter
    }
}
