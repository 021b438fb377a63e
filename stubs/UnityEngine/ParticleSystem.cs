// Stand-in for the Unity engine, which cannot run here: a particle system; nothing is emitted.
namespace UnityEngine {
    public class ParticleSystem : Component {
    }
}
