// Stand-in for the Unity engine, which cannot run here: the base of the project's scripts.
using System.Collections;

namespace UnityEngine {
    public class MonoBehaviour : Component {
        // A disabled behaviour gets no Update.
        public bool enabled = true;

        // Runs the routine at once up to its first yield.
        public Coroutine StartCoroutine(IEnumerator routine) {
            Coroutine coroutine = new Coroutine(routine);
            coroutine.Resume();
            return coroutine;
        }
    }
}
