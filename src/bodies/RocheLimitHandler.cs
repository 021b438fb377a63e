/*
 * Holds a body and a particle system, both only stored by Initialize. The Roche Handler prefab
 * carries one of these.
 */
using UnityEngine;

namespace uk.co.brirodex.pocketuniverse.game.bodies {
    public class RocheLimitHandler : MonoBehaviour {
        public SimpleBody Body;

        public ParticleSystem RocheParticles;

        public void Initialize(SimpleBody body, ParticleSystem rocheParticles) {
            Body = body;
            RocheParticles = rocheParticles;
        }
    }
}
