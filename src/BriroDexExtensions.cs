using UnityEngine;

namespace uk.co.brirodex.pocketuniverse {
    public static class BriroDexExtensions {
        // Sets the named layer on the object and every object below it.
        public static void SetLayerRecursively(this GameObject obj, string layerName) {
            obj.layer = LayerMask.NameToLayer(layerName);
            foreach (Transform child in obj.transform) {
                child.gameObject.SetLayerRecursively(layerName);
            }
        }

        // Picks an element through UnityEngine.Random, so the seed given to it decides the pick.
        public static T Random<T>(this T[] array) {
            return array[UnityEngine.Random.Range(0, array.Length)];
        }
    }
}
