/*
 * An empty MonoBehaviour with no fields or methods of its own.
 */
using UnityEngine;

namespace uk.co.brirodex.pocketuniverse.game.bodies {
    public class JournalEntryHandler : MonoBehaviour {
    }
}
