// Stand-in for the Unity engine, which cannot run here: a routine that runs over frames.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
    public class Coroutine {
        // The coroutines to resume at the end of the current frame.
        internal static List<Coroutine> EndOfFrame = new List<Coroutine>();

        private readonly IEnumerator routine;

        // The coroutines that yielded this one, resumed once it has ended.
        private readonly List<Coroutine> waiting = new List<Coroutine>();

        internal Coroutine(IEnumerator routine) {
            this.routine = routine;
        }

        // Runs the routine up to its next yield, and files it by what it waits for.
        internal void Resume() {
            if (!routine.MoveNext()) {
                foreach (Coroutine waiter in waiting) {
                    waiter.Resume();
                }
                return;
            }
            if (routine.Current is Coroutine other) {
                other.waiting.Add(this);
            } else if (routine.Current is WaitForEndOfFrame) {
                EndOfFrame.Add(this);
            }
        }
    }
}
