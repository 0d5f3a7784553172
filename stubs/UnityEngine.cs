// Stand-in for the Unity engine (not rebuilt): only what src/ calls.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
    }

    public static class Debug
    {
        /// <summary>
        /// Takes only a string; Unity's Log takes an object.
        /// </summary>
        public static void Log(string message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
