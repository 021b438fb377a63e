// Stand-in for the Unity engine, which cannot run here: a part attached to a GameObject.
using System.Reflection;

namespace UnityEngine {
    public class Component : Object {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone() {
            return (Component)MemberwiseClone();
        }

        // Calls the component's own method of that name, public or not, if it has one.
        internal void RunOwnMethod(string methodName) {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, System.Type.EmptyTypes, null)?.Invoke(this, null);
        }
    }
}
