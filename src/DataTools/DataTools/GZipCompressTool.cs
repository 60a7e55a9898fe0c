/*
 * Compresses a string with bzip2 (not gzip) after UTF-8 encoding and returns the result as Base64.
 * Decompress reverses those steps. Null input fails in the encoding or Base64 call.
 */
using ICSharpCode.SharpZipLib.BZip2;
using System;
using System.IO;
using System.Text;

public class GZipCompressTool
{ 
    public static string Compress(string param)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(param);
        var stream = new MemoryStream();

        Stream output = new BZip2OutputStream(stream);
        try
        {
            output.Write(bytes, 0, bytes.Length);
        }
        finally
        {
            // The stream has to be closed before ToArray, because bzip2 writes its final block on
            // close. Closing it also closes the underlying MemoryStream, whose ToArray still
            // returns the data.
            output.Close();
            stream.Close();
        }

        return Convert.ToBase64String(stream.ToArray());
    }

    public static string Decompress(string param)
    {
        string val = "";
        byte[] bytes = Convert.FromBase64String(param);
        var stream = new MemoryStream(bytes);
        Stream input = new BZip2InputStream(stream);
        var reader = new StreamReader(input, Encoding.UTF8);
        try
        {
            val = reader.ReadToEnd();
        }
        finally
        {
            input.Close();
            stream.Close();
        }
        return val;
    }
}
