using UnityEngine;

/// <summary> 帳號輸入畫面介面 </summary>
public class TIDInputUI : MonoBehaviour
{
    /// <summary> 帳號登入完成，前往伺服器選擇 </summary>
    public void IDInputToSeverSelect()
    {
        gameObject.SetActive(false);
    }
}
