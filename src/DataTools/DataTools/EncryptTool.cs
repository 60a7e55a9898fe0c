/*
 * Encrypts strings with DES, using a key and IV read once, when the class is initialised, from
 * environment variables with literal fallbacks. The string overloads write text as UTF-8 into a
 * CryptoStream and exchange ciphertext as Base64. The byte overloads route data through the string
 * overloads via Base64, so bytes encrypted here must be decrypted by the byte overload. Null or
 * empty input throws in every method, and crypto or Base64 failures are rethrown as plain
 * Exception carrying only the message.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// EncryptTool encryptor for string
/// </summary>
public class EncryptTool
{
    /// <summary>
    /// A single provider shared by every call. It keeps the .NET default cipher mode and padding.
    /// </summary>
    private static DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();

    /// <summary>
    /// DES needs an 8-byte key and IV, so each variable must encode to exactly 8 UTF-8 bytes or
    /// CreateEncryptor/CreateDecryptor fail.
    /// </summary>
    private static byte[] byKey = Encoding.UTF8.GetBytes(STATIC_KEY_64);
    private static byte[] byIV = Encoding.UTF8.GetBytes(STATIC_IV_64);

    private static string STATIC_KEY_64
    {
        get
        {
            return Environment.GetEnvironmentVariable("DATATOOLS_DES_KEY") ?? "KEY_PHLD";
        }
    }

    private static string STATIC_IV_64
    {
        get
        {
            return Environment.GetEnvironmentVariable("DATATOOLS_DES_IV") ?? "IV_PHOLD";
        }
    }

    /// <summary>
    /// Encryptor
    /// </summary>
    /// <param name="data">string want to encryptor</param>
    /// <returns>the encryptored string</returns>
    public static string Encryptor(string data)
    {
        if (string.IsNullOrEmpty(data))
        {
            throw new Exception("The data you want to encryptor is null.");
        }

        string result = null;
        try
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                CryptoStream crypStream = new CryptoStream(memStream, cryptoProvider.CreateEncryptor(byKey, byIV), CryptoStreamMode.Write);
                StreamWriter writer = new StreamWriter(crypStream);
                writer.Write(data);
                // Flush pushes the buffered characters into the CryptoStream. FlushFinalBlock then
                // writes the padded last block. Without these calls memStream would lack the tail
                // of the ciphertext.
                writer.Flush();
                crypStream.FlushFinalBlock();
                result = Convert.ToBase64String(memStream.ToArray());
                cryptoProvider.Clear();
            }   
        }
        catch (CryptographicException e)
        {
            throw new Exception(e.Message);
        }
        return result;
    }

    public static byte[] Encryptor(byte[] data)
    {
        if (data == null || data.Length == 0)
        {
            throw new Exception("The data you want to encryptor is null.");
        }

        // The bytes are Base64-encoded and that text is encrypted. The Base64 ciphertext that
        // comes back is then decoded to raw bytes. For example, 3 input bytes become 4 Base64
        // characters, which pad to one 8-byte DES block.
        string strCodeData = System.Convert.ToBase64String(data);
        string strEncryptoData = Encryptor(strCodeData);
        return System.Convert.FromBase64String(strEncryptoData);
    }

    /// <summary>
    /// Decryptor
    /// </summary>
    /// <param name="data">string want to decryptor</param>
    /// <returns>the decryptored string</returns>
    public static string Decryptor(string data)
    {
        if (string.IsNullOrEmpty(data))
        {
            throw new Exception("The data you want to decryptor is null.");
        }
        byte[] bytes;
        try
        {
            bytes = Convert.FromBase64String(data);
        }
        catch (ArgumentNullException e)
        {
            throw new Exception(e.Message);
        }
        catch (FormatException e)
        {
            throw new Exception(e.Message);
        }

        string result = null;
        try
        {
            using (MemoryStream memStream = new MemoryStream(bytes))
            {
                CryptoStream crypStream = new CryptoStream(memStream, cryptoProvider.CreateDecryptor(byKey, byIV), CryptoStreamMode.Read);
                StreamReader reader = new StreamReader(crypStream);
                // Bad padding or a wrong key surfaces here as a CryptographicException. It is
                // rethrown below without its type.
                result = reader.ReadToEnd();
                cryptoProvider.Clear();
            }
        }
        catch (CryptographicException e)
        {
            throw new Exception(e.Message);
        }
        return result;
    }

    public static byte[] Decryptor(byte[] data)
    {
        if (data == null || data.Length == 0)
        {
            throw new Exception("The data you want to decryptor is null.");
        }

        // This reverses the byte Encryptor. The ciphertext is re-encoded as Base64 for the string
        // Decryptor, and the recovered plaintext, itself Base64, is decoded back into the original
        // bytes.
        string strBase64Data = System.Convert.ToBase64String(data);
        string strDecryptoData = Decryptor(strBase64Data);
        return System.Convert.FromBase64String(strDecryptoData);
    }

}
