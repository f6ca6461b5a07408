using UnityEngine;

/// <summary> 帳號選擇畫面介面 </summary>
public class TIDSelectUI : MonoBehaviour
{
    /// <summary> 登入成功，離開帳號選擇畫面 </summary>
    public void SuccessToLogin()
    {
        gameObject.SetActive(false);
    }
}
