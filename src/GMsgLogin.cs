public static class GMsgLogin
{
    /// <summary> 遊戲伺服器登入帳號 </summary>
    public static string sAccount;
    /// <summary> 遊戲伺服器登入密碼 </summary>
    public static string sPassword;

    /// <summary> 設定遊戲伺服器登入的帳號密碼 </summary>
    public static void SetAccountPassword(string iAccount, string iPassword)
    {
        sAccount = iAccount;
        sPassword = iPassword;
    }
}
