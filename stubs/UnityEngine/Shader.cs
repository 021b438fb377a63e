// Stand-in for the Unity engine, which cannot run here: a shader, blank.
namespace UnityEngine {
    public class Shader : Object {
    }
}
