using UnityEngine;

namespace uk.co.brirodex.pocketuniverse.game.bodies {
    // The base of the parts that register a body for its events.
    public class BodyEventHandler : MonoBehaviour {
        public SimpleBody Body;

        public void Initialize(SimpleBody body) {
            Body = body;
        }
    }
}
