// Stand-in for the Unity engine, which is not rebuilt here: only what the game scripts call.
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier = Environment.MachineName;
    }
}
