/*
 * Extends the base look controller with a colour, two particle systems and a Goldilocks zone.
 * Initialize sets body and seed through the base and then the zone. It leaves the particle fields
 * as the star model set them.
 */
using UnityEngine;
using uk.co.brirodex.pocketuniverse.resources.prefabs;

namespace uk.co.brirodex.pocketuniverse.game.bodies {
    public class StarAppearanceController : BodyAppearanceController {
        // Both on the star model's own children.
        public ParticleSystem DestructionParticles;

        public ParticleSystem RocheParticles;

        public Color Color;

        public GoldilocksZoneVisualizer GoldilocksZone;

        public void Initialize(SimpleBody body, int seed, GoldilocksZoneVisualizer goldilocksZone) {
            Initialize(body, seed);
            GoldilocksZone = goldilocksZone;
        }
    }
}
