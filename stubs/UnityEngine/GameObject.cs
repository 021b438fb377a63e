// Stand-in for the Unity engine, which cannot run here: an object of the scene and its components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class GameObject : Object {
        // Every GameObject created, in the order of creation.
        internal static readonly List<GameObject> Scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        private int layerIndex;

        public Transform transform;

        public bool activeSelf { get; private set; } = true;

        public int layer {
            get { return layerIndex; }
            set {
                if (value < 0 || value > 31) {
                    throw new ArgumentOutOfRangeException(nameof(value), value, "A layer lies between 0 and 31.");
                }
                layerIndex = value;
            }
        }

        internal bool activeInHierarchy {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Scene.Add(this);
        }

        public T AddComponent<T>() where T : Component {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            // The stub calls Awake on every added component even when the object is inactive.
            // Unity defers Awake until the object first becomes active.
            component.RunOwnMethod("Awake");
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }

        // The first active GameObject of that name.
        public static GameObject Find(string name) {
            // This stub matches only the whole name. Unity's Find also treats a '/' in the name as
            // a path through parents.
            return Scene.FirstOrDefault(obj => obj.name == name && obj.activeInHierarchy);
        }

        // Copies this object, its components and its children, recording each copy by its original.
        internal GameObject Copy(Dictionary<Object, Object> copies) {
            GameObject copy = new GameObject(name);
            copies[this] = copy;
            copies[transform] = copy.transform;
            copy.layer = layer;
            copy.activeSelf = activeSelf;
            copy.transform.CopyLocal(transform);

            foreach (Component component in components.Where(component => !(component is Transform))) {
                Component componentCopy = component.Clone();
                componentCopy.gameObject = copy;
                copy.components.Add(componentCopy);
                copies[component] = componentCopy;
            }
            foreach (Transform child in transform) {
                child.gameObject.Copy(copies).transform.SetParent(copy.transform, false);
            }
            return copy;
        }
    }
}
