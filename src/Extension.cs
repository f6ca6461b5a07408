/*
 * String helpers for hashing, parsing and reversing text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public static class Extension
{
    /// <summary> UTF-8 文字的 MD5，小寫十六進位 </summary>
    public static string ToMD5(this string iText)
    {
        // Lowercase hex of the 16-byte digest, so always 32 characters.
        return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(iText)));
    }

    /// <summary> 轉成整數 </summary>
    public static int ToInt(this string iText)
    {
        return int.Parse(iText);
    }

    /// <summary> 反轉文字 </summary>
    public static string Reverse(this string iText)
    {
        // Reverses char by char, so "abc" gives "cba".
        char[] aChars = iText.ToCharArray();
        Array.Reverse(aChars);
        return new string(aChars);
    }
}
