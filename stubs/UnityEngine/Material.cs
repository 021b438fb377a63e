// Stand-in for the Unity engine, which cannot run here: a shader with its textures and render queue.
using System.Collections.Generic;

namespace UnityEngine {
    public class Material : Object {
        private readonly Dictionary<string, Texture2D> textures;

        public Shader shader;

        public int renderQueue;

        public Material(Shader shader) {
            this.shader = shader;
            textures = new Dictionary<string, Texture2D>();
        }

        public Material(Material source) {
            shader = source.shader;
            renderQueue = source.renderQueue;
            textures = new Dictionary<string, Texture2D>(source.textures);
        }

        public void SetTexture(string name, Texture2D texture) {
            textures[name] = texture;
        }

        public Texture2D GetTexture(string name) {
            return textures.GetValueOrDefault(name);
        }
    }
}
