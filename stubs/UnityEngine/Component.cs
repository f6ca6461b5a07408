// Stand-in for the Unity engine, which is not rebuilt here: only what the game scripts call.
namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }
}
