// Stand-in for the Unity engine, which cannot run here: yielded to resume at the end of the frame.
namespace UnityEngine {
    public class WaitForEndOfFrame {
    }
}
