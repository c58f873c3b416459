// Stand-in for Unity's Random (UnityEngine): a seedable System.Random behind Unity's Range/value rules.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random rng = new System.Random();

        public static void InitState(int seed) { rng = new System.Random(seed); }

        // 0..1, both ends included.
        public static float value => rng.Next(0, (1 << 24) + 1) / (float)(1 << 24);

        // min included, max included.
        public static float Range(float min, float max) => min + (max - min) * value;

        // min included, max excluded; with min > max the result lies in (max, min].
        public static int Range(int min, int max)
        {
            if (min < max) return rng.Next(min, max);
            if (min > max) return (int)(min - rng.NextInt64((long)min - max));
            return min;
        }
    }
}
