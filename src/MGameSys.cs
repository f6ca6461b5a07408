using UnityEngine;

public class MGameSys : MonoBehaviour
{
    public static MGameSys Self;

    /// <summary> 是否為 Facebook 帳號 </summary>
    public bool IsFacebookAccount;

    void Awake()
    {
        Self = this;
        GCheckVer.Init();
    }
}
