// Stands in for UnityEngine.Random: pseudo-random numbers with Unity's range rules.
using System;

namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Rng = new System.Random();

        // Inclusive of both ends.
        public static float value { get { return (float)(s_Rng.Next(0, 16777217) / 16777216.0); } }

        // min inclusive, max inclusive.
        public static float Range(float min, float max) { return min + (max - min) * value; }
    }
}
