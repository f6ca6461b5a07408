// Stand-in for the Unity engine, which is not rebuilt here: only what the game scripts call.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        /// <summary> 將流程一路執行到底 </summary>
        public void StartCoroutine(IEnumerator iRoutine)
        {
            while (iRoutine.MoveNext())
            {
            }
        }
    }
}
