using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Keeps up to five remembered logins, plus a current and a local one, in a per-language XML file.
/// </summary>
public static class GIDMgr
{

    /// <summary> [XMLPath] XML檔案路徑 </summary>
    private const string cSignupPath = "Acount.xml";
    /// <summary> [XMLPath] 香港XML檔案路徑 </summary>
    private const string cSignupPathHK = "AcountHK.xml";

    private static bool sIsSetNowAcount;

    /// <summary> 發送資訊 </summary>
    /// <param name="iAcount">帳號</param>
    /// <param name="iPassword">密碼</param>
    /// <param name="iKind">類型</param>
    public static IEnumerator GetSendBlindAcount(string iAcount, string iPassword, string iKind)
    {
        // Any kind other than "FB" clears the flag.
        if (iKind == "FB")
            MGameSys.Self.IsFacebookAccount = true;
        else
            MGameSys.Self.IsFacebookAccount = false;

        TConnectManager.Self.Open(true, 3);
        

        string aUrl = CSystem.AcountSignUpURL;
        string aOs = "android";

        string aAv = CSystem.cDeviceUniqueIdentifier;
        string aAp = GSecurity.Encrypt(iPassword);
        // '@' is escaped by hand to "%40" before hashing, so the checksum covers the escaped form,
        // not the raw account.
        string aAs = iAcount.Replace("@", "%40") + "_" + iKind;
        // Read once, because the same string feeds the URL, the request checksum and the reply
        // check.
        string aTs = System.DateTime.Now.ToString("yyyyMMddHHmmss");

        // The checksum mixes timestamp slices with the request fields: Substring(5,3) is the
        // second month digit plus the day, (8,4) is HHmm, (0,6) is yyyyMM. Changing any field,
        // slice or their order changes the hash.
        string aCheckSum = (aTs.Substring(5, 3) + aAv + aTs.Substring(8, 4) + aAs + aAp + aTs.Substring(0, 6)).ToMD5();

        WWW aWWW = new WWW(aUrl + "?av=" + aAv + "&ap=" + aAp + "&as=" + aAs + "&os=" + aOs + "&CheckSum=" + aCheckSum + "&ts=" + aTs);


        Debug.Log(aUrl);

        yield return aWWW;

        if (aWWW.error != null && aWWW.error != string.Empty)
        {
            Debug.Log(aWWW.error);
            try
            {
                aWWW.Dispose();
            }
            catch
            {
            }

            MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200063), string.Empty);
            TConnectManager.Self.Open(false, 3);
            yield break;
        }

        // A body that contains "Error" anywhere, or is empty, is handled as a connection failure,
        // not as a server code.
        if (aWWW.text.Contains("Error") || aWWW.text == string.Empty)
        {
            aWWW.Dispose();
            TConnectManager.Self.Open(false, 3);
            MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200063), string.Empty);
            yield break;
        }

        // The reply is read as "code|account|checksum". Fields 1 and 2 are read before the code is
        // checked, so every reply must have at least three fields.
        string[] aDataAy = aWWW.text.Split(new char[] { '|' });
        aWWW.Dispose();

        string aAccount = aDataAy[1];
        string aCheckMD5 = aDataAy[2];

        switch (aDataAy[0])
        {
            case "0":                       //表示帳號成功註冊
            case "1":                       //表示已存在帳號
                // Reply check: timestamp chars 1–7, the account, chars 5–8, then the code. A
                // mismatch rejects the reply before anything is saved.
                string aMD5 = (aTs.Substring(1, 7) + aAccount + aTs.Substring(5, 4) + aDataAy[0]).ToMD5();
                
                if (aMD5 != aCheckMD5)
                {
                    MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200501), string.Empty);
                    TConnectManager.Self.Open(false, 3);
                    yield break;
                }

                string[] aAccountAy = aAccount.Split(new char[] { '_' });
                // The account field is "cipher_length": the decrypted text is cut from index 5 for
                // the given length.
                string aUserAcount = GSecurity.Decrypt(aAccountAy[0]).Substring(5, aAccountAy[1].ToInt());

                TIDSetData aData = GetData();

                // Registration saves the account as both the current and the local login, but does
                // not add it to the five-slot list.
                aData.NowAcount = iAcount;
                aData.LocalAcount = iAcount;

                aData.NowCode = GSecurity.Encrypt(iAcount + "," + iPassword + "," + iKind);
                aData.LocalCode = GSecurity.Encrypt(iAcount + "," + iPassword + "," + iKind);

                // HK keeps its own file, so its accounts are stored apart from other languages.
                if (CSystem.cLanguage == "HK")
                {
                    XmlSaveLoad<TIDSetData>.SaveXML(cSignupPathHK, aData);
                }
                else
                {
                    XmlSaveLoad<TIDSetData>.SaveXML(cSignupPath, aData);
                }


                
                GMsgLogin.SetAccountPassword(aUserAcount.Reverse(), aUserAcount);
                
                if (TLoginManager.Self != null)
                    TLoginManager.Self.mUI.mUserID.text = aData.NowAcount;
                
                if (TIDSetManager.Self != null && TIDSetManager.Self.mUI.gameObject.activeSelf)
                    TIDSetManager.Self.mUI.IDSetToSeverList();
                
                if (TIDBindMgr.Self != null && TIDBindMgr.Self.mUI.gameObject.activeSelf)
                    TIDBindMgr.Self.mUI.IDBlindToSeverList();
                
                break;
            case "2":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web2)", string.Empty);
                break;
            case "3":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web3)", string.Empty);
                break;
            case "4":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web4)", string.Empty);
                break;
			case "5":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200505), string.Empty);
                break;
            case "6":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web6)", string.Empty);
                break;
            case "7":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web7)", string.Empty);
                break;
            case "8":                           //表示帳號已存在
			    MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200506), string.Empty);
				break;
			case "9":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web9)", string.Empty);
                break;
            case "10":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web10)", string.Empty);
                break;
            default:
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(" + aDataAy[0] + "錯誤)", string.Empty);
                break;
        }

        TConnectManager.Self.Close();
    }

    /// <summary> 發送登入資訊 </summary>
    /// <param name="iAcount">帳號</param>
    /// <param name="iPassword">密碼</param>
    /// <param name="iKind">類型</param>
    public static IEnumerator GetSignUp(string iAcount, string iPassword, string iKind)
    {
        if (iKind == "FB")
            MGameSys.Self.IsFacebookAccount = true;
        else
            MGameSys.Self.IsFacebookAccount = false;

        TConnectManager.Self.Open(true, 3);

        string aUrl = CSystem.AcountSigninURL;

        string aAs = iAcount.Replace("@", "%40") + "_" + iKind;
        string aTs = System.DateTime.Now.ToString("yyyyMMddHHmmss");
        // The password is wrapped in timestamp slices before encrypting: HHmm in front, chars 5–10
        // (last month digit, day, hour, first minute digit) behind, so the same password sends a
        // different value as the clock moves.
        string aAp = GSecurity.Encrypt(aTs.Substring(8, 4) + iPassword + aTs.Substring(5, 6));

        // Substring(6,2) is the day and (8,6) is HHmmss.
        string aCheckSum = (aAs + aTs.Substring(6, 2) + aAp + aTs.Substring(8, 6)).ToMD5();

        WWW aWWW = new WWW(aUrl + "?as=" + aAs + "&ap=" + aAp + "&ts=" + aTs + "&CheckSum=" + aCheckSum);

        Debug.Log(aUrl);

        yield return aWWW;

        if (aWWW.error != null && aWWW.error != string.Empty)
        {
            Debug.Log(aWWW.error);
            try
            {
                aWWW.Dispose();
            }
            catch
            {
            }

            MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200063), string.Empty);
            TConnectManager.Self.Open(false, 3);
            yield break;
        }

        if (aWWW.text.Contains("Error") || aWWW.text == string.Empty)
        {
            aWWW.Dispose();
            TConnectManager.Self.Open(false, 3);
            MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200063), string.Empty);
            yield break;
        }

        string[] aDataAy = aWWW.text.Split(new char[] { '|' });
        aWWW.Dispose();


        string aAccount = aDataAy[1];
        string aCheckMD5 = aDataAy[2];



        switch (aDataAy[0])
        {
            case "0":   //帳密輸入錯誤
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200527), string.Empty);
                break;
            case "1":   //帳密輸入正確
                string aMD5 = (aTs.Substring(1, 7) + aAccount + aTs.Substring(5, 4) + aDataAy[0]).ToMD5();

                if (aMD5 != aCheckMD5)
                {
                    MInfoBox.Self.ShowMessage("非法帳號登入", string.Empty);
                    TConnectManager.Self.Open(false, 3);
                    yield break;
                }

                string[] aAccountAy = aAccount.Split(new char[] { '_' });
                string aUserAcount = GSecurity.Decrypt(aAccountAy[0]).Substring(5, aAccountAy[1].ToInt());
	            TIDSetData aData = GetData();
	            bool aIsRepeat = false;
	            // An account already in the list, or equal to the local account, is not stored
	            // again, so the list holds no duplicates.
	            for (int i = 0; i < aData.AccountAy.Length; i++)
	            {
	                if (aData.AccountAy[i] == iAcount)
	                {
	                    aIsRepeat = true;
	                    break;
	                }
	            }

	            if (aData.LocalAcount == iAcount)
	            {
                    aIsRepeat = true;
	            }

	            aData.NowAcount = iAcount;
	            if (aIsRepeat == false)
	            {
                    // The list is a ring of five slots. Idx points at the next slot to overwrite
                    // and wraps to 0 after 4, so the sixth new account replaces the oldest.
                    aData.AccountAy[aData.Idx] = iAcount;
	                aData.CodeAy[aData.Idx] = GSecurity.Encrypt(iAcount + "," + iPassword + "," + iKind);


	                aData.Idx += 1;
	            }
                aData.NowCode = GSecurity.Encrypt(iAcount + "," + iPassword + "," + iKind);


	            if (aData.Idx == 5) 
	            {
	                aData.Idx = 0;
	            }

                if (CSystem.cLanguage == "HK")
                {
                    XmlSaveLoad<TIDSetData>.SaveXML(cSignupPathHK, aData);
                }
                else
                {
                    XmlSaveLoad<TIDSetData>.SaveXML(cSignupPath, aData);
                }
                
                GMsgLogin.SetAccountPassword(aUserAcount.Reverse(), aUserAcount);

                

                // sIsSetNowAcount picks which screens react. Only SetNowAcount sets it true; a
                // direct call to GetSignUp keeps the last value set.
                if (sIsSetNowAcount == false)
                {
                    if (TIDInputManager.Self != null && TIDInputManager.Self.mUI.gameObject.activeSelf)
                        TIDInputManager.Self.mUI.IDInputToSeverSelect();

                    if (TIDSelectManager.Self != null && TIDSelectManager.Self.mUI.gameObject.activeSelf)
                        TIDSelectManager.Self.mUI.SuccessToLogin();

                    if (TIDBindMgr.Self != null && TIDBindMgr.Self.mUI.gameObject.activeSelf)
                        TIDBindMgr.Self.mUI.IDBlindToSeverList();
                }
                else if (sIsSetNowAcount == true)
                {
                    // Unlike the other managers, this one is not null-checked, so this path
                    // requires TLoginManager to exist.
                    TLoginManager.Self.mUI.SuccessToLogin();    
                }

                if (TLoginManager.Self != null)
                    TLoginManager.Self.mUI.mUserID.text = aData.NowAcount;

                

                break;
            case "2":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200507), string.Empty);
                break;
            case "3":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web3)", string.Empty);
                break;
            case "4":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web4)", string.Empty);
                break;
			case "5":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200505), string.Empty);
                break;
            case "6":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web6)", string.Empty);
                break;
            case "7":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web7)", string.Empty);
                break;
            case "8":                           //表示帳號已存在
			    MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200506), string.Empty);
				break;
			case "9":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web9)", string.Empty);
                break;
            case "10":
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(web10)", string.Empty);
                break;
            default:
                MInfoBox.Self.ShowMessage(TUITextManager.Self.GetUIText(200487) + "(" + aDataAy[0] + "錯誤)", string.Empty);
                break;
        }

        TConnectManager.Self.Close();
    }

    /// <summary> 讀取XML檔 </summary>
    public static TIDSetData GetData()
    {
        TIDSetData aData;
        if (CSystem.cLanguage == "HK")
        {
            aData = XmlSaveLoad<TIDSetData>.LoadXml(cSignupPathHK);
        }
        else
        {
            aData = XmlSaveLoad<TIDSetData>.LoadXml(cSignupPath);
        }

        // Missing arrays get five slots, matching the ring used in GetSignUp.
        if (aData.AccountAy == null)
        {
            aData.AccountAy = new string[5];
        }
        if (aData.CodeAy == null)
        {
            aData.CodeAy = new string[5];
        }

        return aData;
    }


	public static void AlreadySignUp(int iIdx)
	{
		TIDSetData aData = GetData();
    	
		// A null or empty slot does nothing. iIdx must lie inside AccountAy, which has five slots
		// when created here.
		if (aData.AccountAy[iIdx] == null || aData.AccountAy[iIdx] == string.Empty)
            return;
        
        // The stored code is "account,password,kind". The join rebuilds a password that contains
        // commas, which works only while the account and kind contain none.
        string[] aCodeAy = GSecurity.Decrypt(aData.CodeAy[iIdx]).Split(new char[] { ',' });

        sIsSetNowAcount = false;
        MGameSys.Self.StartCoroutine(GetSignUp(aCodeAy[0], string.Join(",", aCodeAy, 1, aCodeAy.Length - 2), aCodeAy[aCodeAy.Length - 1]));
    }

    public static void AlreadyLocalSign()
    {
        TIDSetData aData = GetData();

        if (aData.LocalAcount == null || aData.LocalAcount == string.Empty)
            return;

        // Same "account,password,kind" layout as in AlreadySignUp.
        string[] aCodeAy = GSecurity.Decrypt(aData.LocalCode).Split(new char[] { ',' });
        
        sIsSetNowAcount = false;
        MGameSys.Self.StartCoroutine(GetSignUp(aCodeAy[0], string.Join(",", aCodeAy, 1, aCodeAy.Length - 2), aCodeAy[aCodeAy.Length - 1]));
    }

    public static void SetNowAcount()
    {
        TIDSetData aData = GetData();

        if (aData.NowAcount == null || aData.NowAcount == string.Empty)
            return;

        string[] aCodeAy = GSecurity.Decrypt(aData.NowCode).Split(new char[] { ',' });

        // True here makes GetSignUp report success only to the login screen.
        sIsSetNowAcount = true;
        MGameSys.Self.StartCoroutine(GetSignUp(aCodeAy[0], string.Join(",", aCodeAy, 1, aCodeAy.Length - 2), aCodeAy[aCodeAy.Length - 1]));
    }

    public static string NowUserID()
    {
        TIDSetData aData = GetData();

        return aData.NowAcount;
    }

    public static void ResetAccount()
    {
        // Overwrites the file for the current language with a fresh record; GetData supplies the
        // arrays if they load as null.
        TIDSetData aData = new TIDSetData();
        if (CSystem.cLanguage == "HK")
        {
            XmlSaveLoad<TIDSetData>.SaveXML(cSignupPathHK, aData);
        }
        else
        {
            XmlSaveLoad<TIDSetData>.SaveXML(cSignupPath, aData);
        }
    }
}
