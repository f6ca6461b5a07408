// The example does the engine's part and no more: it builds the scene's objects as the editor
// would wire them, which starts the game, then presses the button named on its command line.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Entry point that wires the scene, runs one account action picked by its first argument, and
/// prints the resulting UI and login state.
/// </summary>
public static class Example
{
    public static void Main(string[] iArgs)
    {
        BuildScene();
        // No argument gives an empty string, which matches no case, so only the current state is
        // printed; "bind" and "signin" need three more arguments or the indexing throws.
        switch (iArgs.Length > 0 ? iArgs[0] : string.Empty)
        {
            case "bind":
                // StartCoroutine as defined in MonoBehaviour here steps the routine until it ends,
                // so its result is in place before the printing below.
                MGameSys.Self.StartCoroutine(GIDMgr.GetSendBlindAcount(iArgs[1], iArgs[2], iArgs[3]));
                break;
            case "signin":
                MGameSys.Self.StartCoroutine(GIDMgr.GetSignUp(iArgs[1], iArgs[2], iArgs[3]));
                break;
            case "relogin":
                GIDMgr.AlreadySignUp(int.Parse(iArgs[1]));
                break;
            case "local":
                GIDMgr.AlreadyLocalSign();
                break;
            case "now":
                GIDMgr.SetNowAcount();
                break;
            case "reset":
                GIDMgr.ResetAccount();
                break;
        }

        // BuildScene leaves the box inactive, so a message prints only if something called
        // ShowMessage.
        if (MInfoBox.Self.gameObject.activeSelf)
            Console.WriteLine("Message: " + MInfoBox.Self.mMessage.text);
        Console.WriteLine("User ID label: " + TLoginManager.Self.mUI.mUserID.text);
        Console.WriteLine("NowUserID: " + GIDMgr.NowUserID());
        Console.WriteLine("GMsgLogin: " + GMsgLogin.sAccount + " " + GMsgLogin.sPassword);
        Console.Write("Open screens:");
        foreach (Component aUI in new Component[] { TConnectManager.Self, TLoginManager.Self.mUI, TIDSetManager.Self.mUI, TIDBindMgr.Self.mUI, TIDInputManager.Self.mUI, TIDSelectManager.Self.mUI })
        {
            if (aUI.gameObject.activeSelf)
                Console.Write(" " + aUI.GetType().Name);
        }
        Console.WriteLine();
    }

    /// <summary> 如編輯器般建立並連接場景物件，MGameSys 的 Awake 隨即檢查版本 </summary>
    public static void BuildScene()
    {
        // TUITextManager comes first and MGameSys last, so when MGameSys's Awake calls
        // GCheckVer.Init every other Self and mUI field is already set.
        Add<TUITextManager>();
        Add<TConnectManager>().gameObject.SetActive(false);
        MInfoBox aInfoBox = Add<MInfoBox>();
        aInfoBox.mMessage = Add<Text>();
        aInfoBox.mTitle = Add<Text>();
        aInfoBox.gameObject.SetActive(false);
        Add<TLoginManager>().mUI = Add<TLoginUI>();
        TLoginManager.Self.mUI.mUserID = Add<Text>();
        Add<TIDSetManager>().mUI = Add<TIDSetUI>();
        Add<TIDBindMgr>().mUI = Add<TIDBindUI>();
        Add<TIDInputManager>().mUI = Add<TIDInputUI>();
        Add<TIDSelectManager>().mUI = Add<TIDSelectUI>();
        Add<MGameSys>();
    }

    /// <summary>
    /// Each component gets its own GameObject, so activating one screen never toggles another.
    /// </summary>
    private static T Add<T>() where T : Component, new()
    {
        return new GameObject().AddComponent<T>();
    }
}
