// Stand-in for the Unity engine, which is not rebuilt here: only what the game scripts call.
namespace UnityEngine
{
    public class TextAsset
    {
        public string text { get; private set; }

        public TextAsset(string iText)
        {
            text = iText;
        }
    }
}
