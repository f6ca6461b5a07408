/*
 * Loads an id-to-text table from the UIText resource on Awake and returns entries by id.
 */
using UnityEngine;
using System.Collections.Generic;

public class TUITextManager : MonoBehaviour
{
    public static TUITextManager Self;

    /// <summary> [Resources] 介面文字表，一行一筆 編號,文字 </summary>
    private const string cUITextName = "UIText";

    private Dictionary<int, string> mUIText = new Dictionary<int, string>();

    void Awake()
    {
        Self = this;
        foreach (string aLine in Resources.Load<TextAsset>(cUITextName).text.Split('\n'))
        {
            // Splits at the first comma, so "5,a,b" maps 5 to "a,b"; lines without a comma are
            // skipped.
            string[] aDataAy = aLine.Split(new char[] { ',' }, 2);
            if (aDataAy.Length == 2)
                mUIText[aDataAy[0].ToInt()] = aDataAy[1].TrimEnd('\r');
        }
    }

    /// <summary> 取得介面文字 </summary>
    public string GetUIText(int iID)
    {
        // An id not in the table throws KeyNotFoundException.
        return mUIText[iID];
    }
}
