/*
 * Extends the base look controller with sea level, atmosphere, cloud, lava and ice colours and a
 * colour array. Initialize sets body and seed through the base, then the texturer, without
 * touching the other fields.
 */
using UnityEngine;

namespace uk.co.brirodex.pocketuniverse.game.bodies.planets {
    // The look of a planet or a moon.
    public class PlanetAppearanceController : BodyAppearanceController {
        public BodyTexturer Texturer;

        public float SeaLevel;

        public float AtmosphereThickness;

        public Color CloudColor;

        public Color LavaColor;

        public Color IceColor;

        public ColorArray ColorArray;

        public void Initialize(SimpleBody body, BodyTexturer texturer, int seed) {
            Initialize(body, seed);
            Texturer = texturer;
        }
    }
}
