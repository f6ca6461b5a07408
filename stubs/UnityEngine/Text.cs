// Stand-in for the Unity engine, which is not rebuilt here: only what the game scripts call.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
