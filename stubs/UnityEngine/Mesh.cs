// Stand-in for the Unity engine, which cannot run here: a mesh, blank.
namespace UnityEngine {
    public class Mesh : Object {
    }
}
