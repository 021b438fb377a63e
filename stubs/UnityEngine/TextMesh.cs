// Stand-in for the Unity engine, which cannot run here: 3D text; it brings its MeshRenderer along.
namespace UnityEngine {
    public class TextMesh : Component {
        public string text;

        public TextAlignment alignment;

        public TextAnchor anchor;

        public int fontSize;

        public Color color;

        private void Awake() {
            // The renderer draws the text with one font material.
            gameObject.AddComponent<MeshRenderer>().materials = new Material[] { new Material(new Shader()) };
        }
    }
}
