// Stand-in for the Unity engine, which is not rebuilt here: only what the game scripts call.
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool iValue)
        {
            activeSelf = iValue;
        }

        /// <summary> 加入元件並如 Unity 般呼叫其 Awake </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T aComponent = new T();
            aComponent.gameObject = this;
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(aComponent, null);
            return aComponent;
        }
    }
}
