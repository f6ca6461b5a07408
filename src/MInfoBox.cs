/*
 * Message box that publishes itself as Self on Awake; ShowMessage fills its message and title Text
 * fields and activates it, so both fields must be assigned first.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary> 訊息框 </summary>
public class MInfoBox : MonoBehaviour
{
    public static MInfoBox Self;

    public Text mMessage;
    public Text mTitle;

    void Awake()
    {
        Self = this;
    }

    /// <summary> 顯示訊息 </summary>
    public void ShowMessage(string iMessage, string iTitle)
    {
        mMessage.text = iMessage;
        mTitle.text = iTitle;
        gameObject.SetActive(true);
    }
}
