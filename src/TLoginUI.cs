using UnityEngine;
using UnityEngine.UI;

/// <summary> 登入畫面介面 </summary>
public class TLoginUI : MonoBehaviour
{
    /// <summary> 目前帳號 </summary>
    public Text mUserID;

    /// <summary> 登入成功，離開登入畫面 </summary>
    public void SuccessToLogin()
    {
        gameObject.SetActive(false);
    }
}
