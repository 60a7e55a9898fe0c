/*
 * Hashes strings (as UTF-8) or bytes with MD5 and returns the digest as 32 lowercase hex
 * characters. Each static call builds a new instance, so each hash uses its own provider.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

public class MD5Tool
{
    MD5CryptoServiceProvider mMD5Service = new MD5CryptoServiceProvider();

    private string TryGetMD5(string sDataIn)
    {
        return TryGetMD5(Encoding.UTF8.GetBytes(sDataIn));
    }

    private string TryGetMD5(byte[] byteDataIn)
    {
        byte[] OutBytes = mMD5Service.ComputeHash(byteDataIn);
        mMD5Service.Clear();

        StringBuilder OutString = new StringBuilder();
        for (int i = 0; i < OutBytes.Length; i++)
        {
            // "X" drops leading zeros and uses uppercase, so padding is needed. For example 0x0A
            // gives "A", then "0A", and finally "0a" after ToLower.
            OutString.Append(OutBytes[i].ToString("X").PadLeft(2, '0'));
        }

        return OutString.ToString().ToLower();
    }

    public static string GetMD5(string sDataIn)
    {
        MD5Tool md5Tool = new MD5Tool();
        return md5Tool.TryGetMD5(sDataIn);
    }

    public static string GetMD5(byte[] byteDataIn)
    {
        MD5Tool md5Tool = new MD5Tool();
        return md5Tool.TryGetMD5(byteDataIn);
    }
}
