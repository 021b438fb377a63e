using System;
using UnityEngine;

namespace uk.co.brirodex.pocketuniverse.game.bodies {
    // The base of every body's look.
    public class BodyAppearanceController : MonoBehaviour {
        public SimpleBody Body;

        public int Seed;

        public void Initialize(SimpleBody body, int seed) {
            Body = body;
            Seed = seed;
        }

        // Scales the body uniformly to the diameter of a sphere of its mass and density, times
        // the multiplier.
        public void CalculateSize(float multiplier) {
            float diameter = 2 * MathF.Cbrt(3 * Body.Mass / (4 * MathF.PI * Body.Density)) * multiplier;
            Body.transform.localScale = new Vector3(diameter, diameter, diameter);
        }
    }
}
