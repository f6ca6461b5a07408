/*
 * Runs GIDMgr's account flows against an in-process AccountServer and checks the saved data, login
 * values, screens and messages they leave. Each test gets a fresh persistent data folder and a
 * rebuilt scene, while Run drives a coroutine to its end so assertions see its results.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class GIDMgrTest
{
    private const string cServer = "http://localhost:5091/";

    /// <summary>
    /// Runs once for the class, so accounts registered by one test stay registered on the server
    /// for the rest.
    /// </summary>
    static GIDMgrTest()
    {
        AccountServer.Start(cServer);
    }

    /// <summary>
    /// URLs and language are reset because tests change them; the new temp folder means no saved
    /// account file exists yet.
    /// </summary>
    public GIDMgrTest()
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        CSystem.AcountSignUpURL = cServer + "SignUp";
        CSystem.AcountSigninURL = cServer + "SignIn";
        CSystem.cLanguage = "TW";
        Example.BuildScene();
    }

    private static void Run(IEnumerator iRoutine)
    {
        MGameSys.Self.StartCoroutine(iRoutine);
    }

    [Fact]
    public void BindSavesAccountAndLogsInWithUserID()
    {
        Run(GIDMgr.GetSendBlindAcount("bind@x.com", "pw", "EMAIL"));

        TIDSetData aData = GIDMgr.GetData();
        Assert.Equal("bind@x.com", aData.NowAcount);
        Assert.Equal("bind@x.com", aData.LocalAcount);
        // Expects the login account to be the login password reversed, and the two to differ.
        char[] aUserID = GMsgLogin.sPassword.ToCharArray();
        Array.Reverse(aUserID);
        Assert.Equal(new string(aUserID), GMsgLogin.sAccount);
        Assert.NotEqual(GMsgLogin.sPassword, GMsgLogin.sAccount);
    }

    [Fact]
    public void SignInAddsAccountAndSignsInAgainFromSavedCodes()
    {
        Run(GIDMgr.GetSendBlindAcount("other@x.com", "pw", "EMAIL"));
        // The latest bind is the local account that AlreadyLocalSign logs in.
        Run(GIDMgr.GetSendBlindAcount("local@x.com", "pw", "FB"));
        GIDMgr.AlreadyLocalSign();
        Assert.Equal("local@x.com", GIDMgr.NowUserID());
        string aLocalUserID = GMsgLogin.sPassword;

        // Signing in records the account in history slot 0 with a code that decrypts to
        // account,password,type, and moves Idx to 1.
        Run(GIDMgr.GetSignUp("other@x.com", "pw", "EMAIL"));
        TIDSetData aData = GIDMgr.GetData();
        Assert.Equal("other@x.com", aData.AccountAy[0]);
        Assert.Equal("other@x.com,pw,EMAIL", GSecurity.Decrypt(aData.CodeAy[0]));
        Assert.Equal(1, aData.Idx);

        GIDMgr.AlreadyLocalSign();
        GIDMgr.AlreadySignUp(0);
        Assert.Equal("other@x.com", GIDMgr.NowUserID());
        Assert.NotEqual(aLocalUserID, GMsgLogin.sPassword);

        // The login screen stays open until SetNowAcount closes it and shows the account.
        Assert.True(TLoginManager.Self.mUI.gameObject.activeSelf);
        GIDMgr.SetNowAcount();
        Assert.False(TLoginManager.Self.mUI.gameObject.activeSelf);
        Assert.Equal("other@x.com", TLoginManager.Self.mUI.mUserID.text);
    }

    [Fact]
    public void ResetEmptiesSavedAccounts()
    {
        Run(GIDMgr.GetSendBlindAcount("reset@x.com", "pw", "EMAIL"));
        GIDMgr.ResetAccount();
        Assert.Null(GIDMgr.NowUserID());
        Assert.Null(GIDMgr.GetData().LocalAcount);
    }

    [Theory]
    [InlineData(false, cServer, "known@x.com", "bad", 200527)]
    [InlineData(false, cServer, "unknown@x.com", "pw", 200507)]
    [InlineData(true, cServer, "known@x.com", "bad", 200506)]
    [InlineData(false, "http://localhost:1/", "known@x.com", "pw", 200063)]
    public void ShowsServerAnswerAsMessage(bool iBind, string iServer, string iAcount, string iPassword, int iTextID)
    {
        Run(GIDMgr.GetSendBlindAcount("known@x.com", "pw", "EMAIL"));
        CSystem.AcountSignUpURL = iServer + "SignUp";
        CSystem.AcountSigninURL = iServer + "SignIn";

        Run(iBind ? GIDMgr.GetSendBlindAcount(iAcount, iPassword, "EMAIL") : GIDMgr.GetSignUp(iAcount, iPassword, "EMAIL"));
        Assert.True(MInfoBox.Self.gameObject.activeSelf);
        // GetUIText needs these ids in Resources/UIText.txt, or it throws.
        Assert.Equal(TUITextManager.Self.GetUIText(iTextID), MInfoBox.Self.mMessage.text);
        Assert.False(TConnectManager.Self.gameObject.activeSelf);
    }

    [Fact]
    public void FifthNewAccountBringsIdxBackToZero()
    {
        // Six binds, then five sign-ins fill history slots 0 to 4, and Idx is expected to wrap
        // back to 0 after the fifth.
        for (int i = 0; i <= 5; i++)
            Run(GIDMgr.GetSendBlindAcount("list" + i, "pw", "EMAIL"));
        for (int i = 0; i < 5; i++)
            Run(GIDMgr.GetSignUp("list" + i, "pw", "EMAIL"));

        TIDSetData aData = GIDMgr.GetData();
        Assert.Equal("list4", aData.AccountAy[4]);
        Assert.Equal(0, aData.Idx);
    }

    [Fact]
    public void HongKongKeepsItsOwnAccountFile()
    {
        CSystem.cLanguage = "HK";
        Run(GIDMgr.GetSendBlindAcount("hk@x.com", "pw", "EMAIL"));
        Assert.Equal("hk@x.com", GIDMgr.NowUserID());
        Assert.True(File.Exists(Application.persistentDataPath + "/" + XmlSaveLoadSet.mPath + "/AcountHK.xml"));

        CSystem.cLanguage = "TW";
        // Expects null: under TW the HK account file is not read.
        Assert.Null(GIDMgr.NowUserID());
    }
}
