// Stand-in for the Unity engine, which cannot run here: the materials a mesh is drawn with; nothing is drawn.
namespace UnityEngine {
    public class MeshRenderer : Component {
        public Material[] materials = new Material[0];

        public Material material { get { return materials[0]; } }
    }
}
