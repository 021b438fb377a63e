// Stand-in for the Unity engine, which cannot run here: a texture of a size; its pixels are not kept.
namespace UnityEngine {
    public class Texture2D : Object {
        public int width;

        public int height;

        public Texture2D(int width, int height) {
            this.width = width;
            this.height = height;
        }
    }
}
