using UnityEngine;

/// <summary> 帳號設定畫面介面 </summary>
public class TIDSetUI : MonoBehaviour
{
    /// <summary> 帳號設定完成，前往伺服器列表 </summary>
    public void IDSetToSeverList()
    {
        gameObject.SetActive(false);
    }
}
