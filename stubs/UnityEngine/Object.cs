// Stand-in for the Unity engine, which cannot run here: the base of every engine object.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public string name;

        // Copies the GameObject with its children and components. References that the copied
        // components hold into the original's hierarchy are pointed at the matching copies.
        public static GameObject Instantiate(GameObject original) {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = original.Copy(copies);
            copy.name = original.name + "(Clone)";

            foreach (Component component in copies.Values.OfType<Component>()) {
                for (System.Type type = component.GetType(); type != typeof(Component); type = type.BaseType) {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public |
                        BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                        if (field.GetValue(component) is Object value && copies.TryGetValue(value, out Object mapped)) {
                            field.SetValue(component, mapped);
                        }
                    }
                }
            }
            return copy;
        }
    }
}
