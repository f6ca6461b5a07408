/*
 * Encrypts UTF-8 text with AES-CBC to Base64 and decrypts it back; both methods use the same key
 * and IV, so Decrypt inverts Encrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

/// <summary> 帳號請求的加解密 </summary>
public static class GSecurity
{
    /// <summary>
    /// Aes accepts only 16, 24 or 32 key bytes; this text gives 16.
    /// </summary>
    private static readonly byte[] sKey = Encoding.UTF8.GetBytes("GSecurityAcount!");
    private static readonly byte[] sIV = new byte[16];

    /// <summary> 加密成 Base64 文字 </summary>
    public static string Encrypt(string iText)
    {
        using (Aes aAes = Aes.Create())
        {
            aAes.Key = sKey;
            return Convert.ToBase64String(aAes.EncryptCbc(Encoding.UTF8.GetBytes(iText), sIV));
        }
    }

    /// <summary> 解密 Base64 文字 </summary>
    public static string Decrypt(string iText)
    {
        using (Aes aAes = Aes.Create())
        {
            aAes.Key = sKey;
            // Input that is not Base64 throws FormatException.
            return Encoding.UTF8.GetString(aAes.DecryptCbc(Convert.FromBase64String(iText), sIV));
        }
    }
}
