using UnityEngine;

public static class CSystem
{
    /// <summary> 遊戲版本 </summary>
    public static string Ver = "1.0.0";
    /// <summary> 語系，HK 使用香港帳號檔 </summary>
    public static string cLanguage = "TW";
    /// <summary> 帳號註冊網址 </summary>
    public static string AcountSignUpURL = "http://localhost:5080/SignUp";
    /// <summary> 帳號登入網址 </summary>
    public static string AcountSigninURL = "http://localhost:5080/SignIn";

    /// <summary> 裝置識別碼 </summary>
    public static string cDeviceUniqueIdentifier
    {
        get { return SystemInfo.deviceUniqueIdentifier; }
    }
}
