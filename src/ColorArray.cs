/*
 * Wraps a Color array, so every holder of the reference shares one array.
 */
using UnityEngine;

namespace uk.co.brirodex.pocketuniverse {
    public class ColorArray {
        public Color[] Colors;
    }
}
