/*
 * Holds a body, its destruction particles and a RocheLimitHandler, all stored by Initialize
 * without checks. Each meteor model in ResourcesContainer carries one of these.
 */
using UnityEngine;

namespace uk.co.brirodex.pocketuniverse.game.bodies {
    public class StandardDestructionHandler : MonoBehaviour {
        public SimpleBody Body;

        public ParticleSystem DestructionParticles;

        public RocheLimitHandler RocheLimitHandler;

        public void Initialize(SimpleBody body, ParticleSystem destructionParticles, RocheLimitHandler rocheLimitHandler) {
            Body = body;
            DestructionParticles = destructionParticles;
            RocheLimitHandler = rocheLimitHandler;
        }
    }
}
