// The stand-in's own, not the engine's: the engine runs frames by itself, here a caller asks for each.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public static class EngineLoop {
        // Runs one frame: Update on every enabled behaviour whose GameObject is active in its
        // hierarchy, then the coroutines waiting for the end of the frame.
        public static void RunFrame() {
            foreach (GameObject obj in GameObject.Scene.Where(obj => obj.activeInHierarchy).ToList()) {
                foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>().ToList()) {
                    if (behaviour.enabled) {
                        behaviour.RunOwnMethod("Update");
                    }
                }
            }

            // What yields during this step waits for the next frame's end.
            List<Coroutine> resuming = Coroutine.EndOfFrame;
            Coroutine.EndOfFrame = new List<Coroutine>();
            foreach (Coroutine coroutine in resuming) {
                coroutine.Resume();
            }
        }
    }
}
