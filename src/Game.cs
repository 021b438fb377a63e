/*
 * A MonoBehaviour holding only the Camera that Bootstrap creates for it.
 */
using UnityEngine;

namespace uk.co.brirodex.pocketuniverse.game {
    public class Game : MonoBehaviour {
        public Camera Camera;
    }
}
