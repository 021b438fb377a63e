using UnityEngine;
using uk.co.brirodex.pocketuniverse.game.bodies;

namespace uk.co.brirodex.pocketuniverse.resources.prefabs {
    // Shows the band around a star where a planet could hold liquid water.
    public class GoldilocksZoneVisualizer : MonoBehaviour {
        public SimpleBody Body;
    }
}
