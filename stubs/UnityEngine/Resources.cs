// Stand-in for the Unity engine, which is not rebuilt here: only what the game scripts call.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary> 讀取程式旁的 Resources/路徑.txt，不存在時回傳 null </summary>
        public static T Load<T>(string iPath) where T : TextAsset
        {
            string aFile = Path.Combine(AppContext.BaseDirectory, "Resources", iPath + ".txt");
            return File.Exists(aFile) ? (T)new TextAsset(File.ReadAllText(aFile)) : null;
        }
    }
}
