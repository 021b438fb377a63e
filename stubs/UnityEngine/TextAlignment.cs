// Stand-in for the Unity engine, which cannot run here: how lines of text line up.
namespace UnityEngine {
    public enum TextAlignment {
        Center
    }
}
