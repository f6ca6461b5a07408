// Stand-in for the Unity engine, which is not rebuilt here: only what the game scripts call.
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "PersistentData");
        public static string temporaryCachePath = Path.Combine(Path.GetTempPath(), "TemporaryCache");
    }
}
