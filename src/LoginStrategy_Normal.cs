/*
 * Plain account login. The account passes through unchanged, and the password becomes a lowercase
 * hex MD5, salted with the random key when one is given. This class adds no token override.
 */
using UnityEngine;
using static Proto;
using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// 普通登陆
/// </summary>
class LoginStrategy_Normal : LoginStrategy
{
    public LoginStrategy_Normal(string serverAddr, UInt16 serverPort,
        string account, string password) : base(serverAddr, serverPort, account, password)
    {
    }

    protected override string ExtParams
    {
        get { return "type=zw"; }
    }

    /// <summary>
    /// Maps a nibble 0–15 to '0'–'9' or 'a'–'f'; for example, 11 gives 'a' + 1 = 'b'.
    /// </summary>
    static char ToHex(byte b)
    {
        if (b >= 0 && b <= 9)
            return (char)('0' + b);
        else
            return (char)('a' + (b - 10));
    }

    static string MD5(string s)
    {
        MD5CryptoServiceProvider service = new MD5CryptoServiceProvider();
        byte[] bytes = Encoding.UTF8.GetBytes(s);
        byte[] md5 = service.ComputeHash(bytes);
        char[] data = new char[md5.Length * 2];
        int idx = 0;
        // Each byte yields two characters, high nibble first, so 0xA3 becomes "a3" and the 16-byte
        // hash becomes a 32-character string.
        foreach (byte b in md5)
        {
            data[idx++] = ToHex((byte)(b >> 4));
            data[idx++] = ToHex((byte)(b & 0x0f));
        }

        return new string(data);
    }

    protected override string BuildAccount(string account)
    {
        //userName
        return account;
    }

    /// <summary>
    /// A null password throws in Encoding.GetBytes. With a non-empty key the result is MD5 of the
    /// hex MD5 of the password followed by the key; with a null or empty key it is the single hash.
    /// </summary>
    protected override string BuildPassword(string password, string randomKey)
    {
        //userPas + key
        string md5 = MD5(password);

        if (!string.IsNullOrEmpty(randomKey))
        {
            md5 = MD5(md5 + randomKey);
        }

        return md5;
    }
}
