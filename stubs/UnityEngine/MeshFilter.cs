// Stand-in for the Unity engine, which cannot run here: holds the mesh a renderer draws.
namespace UnityEngine {
    public class MeshFilter : Component {
        public Mesh mesh;
    }
}
