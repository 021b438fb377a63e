// Stand-in for the Unity engine, which cannot run here: a camera; nothing is rendered.
namespace UnityEngine {
    public class Camera : Component {
    }
}
