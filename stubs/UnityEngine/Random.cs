// Stand-in for the Unity engine, which cannot run here: one global seeded source of draws.
namespace UnityEngine {
    public static class Random {
        private static System.Random generator = new System.Random();

        public static void InitState(int seed) {
            generator = new System.Random(seed);
        }

        // An int from minInclusive up to, not including, maxExclusive.
        public static int Range(int minInclusive, int maxExclusive) {
            return generator.Next(minInclusive, maxExclusive);
        }
    }
}
