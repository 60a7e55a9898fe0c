/*
 * Turns a string into a short lookup code after removing spaces. Text of up to 32 UTF-8 bytes
 * becomes "code:" plus its lowercase form, and longer text becomes its MD5 hex.
 */
using System;
using System.Text;

using ICSharpCode.SharpZipLib.BZip2;

public class StringCodeTool
{
    private const int MD5_STRING_LENGTH = 32;
    private const string CODE_PLUS = "code:";

    public static string GetStringCode(string inputString)
    {
        if (string.IsNullOrEmpty(inputString))
        {
            return null;
        }
        // Replace removes only ASCII spaces. The trims then strip other leading and trailing
        // whitespace, such as tabs.
        string dstString = inputString.Replace(" ", "").TrimStart().TrimEnd();
        byte[] dstBytes = System.Text.Encoding.UTF8.GetBytes(dstString);
        if (dstBytes.Length <= MD5_STRING_LENGTH)
        {
            // For example, " Hello World " becomes "code:helloworld". Only this path lowercases:
            // the MD5 path hashes the original case.
            return CODE_PLUS + dstString.ToLower();
        }
        return MD5Tool.GetMD5(dstBytes);
    }
}
