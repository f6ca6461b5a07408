using UnityEngine;

/// <summary> 帳號綁定畫面介面 </summary>
public class TIDBindUI : MonoBehaviour
{
    /// <summary> 帳號綁定完成，前往伺服器列表 </summary>
    public void IDBlindToSeverList()
    {
        gameObject.SetActive(false);
    }
}
