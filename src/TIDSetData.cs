/// <summary> 存檔的帳號資料 </summary>
public struct TIDSetData
{
    /// <summary> 目前帳號 </summary>
    public string NowAcount;
    /// <summary> 目前帳號的加密登入資料 </summary>
    public string NowCode;
    /// <summary> 綁定的本機帳號 </summary>
    public string LocalAcount;
    /// <summary> 本機帳號的加密登入資料 </summary>
    public string LocalCode;
    /// <summary> 登入過的帳號 </summary>
    public string[] AccountAy;
    /// <summary> 登入過帳號的加密登入資料 </summary>
    public string[] CodeAy;
    /// <summary> 下一個登入帳號存放的位置 </summary>
    public int Idx;
}
