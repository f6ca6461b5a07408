// Stand-in for the Unity engine, which is not rebuilt here: only what the game scripts call.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object iMessage)
        {
            Console.WriteLine(iMessage);
        }
    }
}
