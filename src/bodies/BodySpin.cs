/*
 * Holds only the Space, World or Self, that a body's rotation uses.
 */
using UnityEngine;

namespace uk.co.brirodex.pocketuniverse.game.bodies {
    public class BodySpin : MonoBehaviour {
        public Space RotationSpace;
    }
}
