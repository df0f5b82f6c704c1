// Stand-in for Unity's UnityEngine components and assets that the scripts use (the engine can't be
// had here): nothing is drawn, sounds are told on the console, and collisions come from the host.
using System;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public void Play() => Console.WriteLine("sound " + gameObject.name + " plays");
    }

    public class Material : Object
    {
        public Material(string name) => this.name = name;
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class Collider : Component
    {
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public static class Mathf
    {
        /// <summary>
        /// Rounds to the nearest whole number, halves to the even one.
        /// </summary>
        public static float Round(float f) => (float)Math.Round(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// A whole number from min up to but not including max.
        /// </summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}
