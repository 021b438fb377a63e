using System.Collections.Generic;
using UnityEngine;

namespace uk.co.brirodex.pocketuniverse.game.bodies {
    // Holds a body's textures and puts them on its materials.
    public class BodyTexturer : MonoBehaviour {
        // Each pairs with the sphere mesh of its name.
        public enum CoordinateMapping {
            CubeSphereMapped,
            SimpleSphereMapped
        }

        public CoordinateMapping Mapping;

        public List<Texture2D> Textures = new List<Texture2D>();

        public void Initialize(CoordinateMapping mapping) {
            Mapping = mapping;
        }

        public void ApplyTexture(Material material, string property, int index) {
            material.SetTexture(property, Textures[index]);
        }
    }
}
