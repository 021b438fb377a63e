// Stand-in for the Unity engine, which cannot run here: a callback of one argument.
namespace UnityEngine.Events {
    public delegate void UnityAction<T0>(T0 arg0);
}
