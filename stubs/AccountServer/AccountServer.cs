// Stand-in for the game's account server, which is not rebuilt here: answers GIDMgr's
// /SignUp and /SignIn in the form that GIDMgr reads, with the accounts kept in memory.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

public static class AccountServer
{
    /// <summary> 帳號 → 密碼與玩家編號 </summary>
    private static readonly Dictionary<string, string[]> sAccounts = new Dictionary<string, string[]>();
    private static int sNextUserID = 12340;

    public static void Main(string[] iArgs)
    {
        Start(iArgs.Length > 0 ? iArgs[0] : "http://localhost:5080/");
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary> 在背景開始接受請求 </summary>
    public static void Start(string iPrefix)
    {
        HttpListener aListener = new HttpListener();
        aListener.Prefixes.Add(iPrefix);
        aListener.Start();
        new Thread(() =>
        {
            while (true)
            {
                HttpListenerContext aContext = aListener.GetContext();
                byte[] aBytes = Encoding.UTF8.GetBytes(Answer(aContext.Request.RawUrl));
                aContext.Response.OutputStream.Write(aBytes, 0, aBytes.Length);
                aContext.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }

    /// <summary> 依原始網址回答，查詢值不做 URL 解碼 </summary>
    private static string Answer(string iRawUrl)
    {
        string[] aUrlAy = iRawUrl.Split('?');
        Dictionary<string, string> aQuery = new Dictionary<string, string>();
        foreach (string aPair in aUrlAy[aUrlAy.Length - 1].Split('&'))
        {
            string[] aPairAy = aPair.Split(new char[] { '=' }, 2);
            aQuery[aPairAy[0]] = aPairAy.Length > 1 ? aPairAy[1] : string.Empty;
        }

        try
        {
            switch (aUrlAy[0])
            {
                case "/SignUp":
                    return SignUp(aQuery["av"], aQuery["ap"], aQuery["as"], aQuery["CheckSum"], aQuery["ts"]);
                case "/SignIn":
                    return SignIn(aQuery["as"], aQuery["ap"], aQuery["ts"], aQuery["CheckSum"]);
            }
        }
        catch (Exception aException)
        {
            Console.WriteLine(aException.Message);
        }
        return "Error";
    }

    private static string SignUp(string iAv, string iAp, string iAs, string iCheckSum, string iTs)
    {
        if (iCheckSum != (iTs.Substring(5, 3) + iAv + iTs.Substring(8, 4) + iAs + iAp + iTs.Substring(0, 6)).ToMD5())
            return "Error";

        string aPassword = GSecurity.Decrypt(iAp);
        string[] aAccount;
        if (!sAccounts.TryGetValue(iAs, out aAccount))
        {
            sAccounts[iAs] = new string[] { aPassword, (sNextUserID++).ToString() };
            return Reply("0", sAccounts[iAs][1], iTs);
        }
        return aAccount[0] == aPassword ? Reply("1", aAccount[1], iTs) : "8||";
    }

    private static string SignIn(string iAs, string iAp, string iTs, string iCheckSum)
    {
        if (iCheckSum != (iAs + iTs.Substring(6, 2) + iAp + iTs.Substring(8, 6)).ToMD5())
            return "Error";

        string aPassword = GSecurity.Decrypt(iAp);
        aPassword = aPassword.Substring(4, aPassword.Length - 10);
        string[] aAccount;
        if (!sAccounts.TryGetValue(iAs, out aAccount))
            return "2||";
        return aAccount[0] == aPassword ? Reply("1", aAccount[1], iTs) : "0||";
    }

    /// <summary> code|加密玩家編號_長度|md5 </summary>
    private static string Reply(string iCode, string iUserID, string iTs)
    {
        string aField = GSecurity.Encrypt(Guid.NewGuid().ToString("N").Substring(0, 5) + iUserID) + "_" + iUserID.Length;
        return iCode + "|" + aField + "|" + (iTs.Substring(1, 7) + aField + iTs.Substring(5, 4) + iCode).ToMD5();
    }
}
