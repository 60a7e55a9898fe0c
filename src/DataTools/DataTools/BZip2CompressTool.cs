/*
 * Compresses and decompresses whole byte arrays in memory with bzip2 through SharpZipLib, reading
 * from one MemoryStream and collecting the result from another. Both methods catch only
 * BZip2Exception: they print its message to the console and return null. Callers therefore have to
 * check for null, while other exceptions still propagate.
 */
using ICSharpCode.SharpZipLib.BZip2;
using System.IO;

public class BZip2CompressTool
{
    /// <summary>
    /// bzip2压缩解压
    /// </summary>
    public static byte[] Compress(byte[] bytes, int level = 4)
    {
        byte[] destBytes = null;
        using (MemoryStream inputStream = new MemoryStream(bytes))
        {
            using (var outStreamMemory = new MemoryStream())
            {
                try
                {
                    // Passing true makes the library own and close both streams. ToArray still
                    // works on a closed MemoryStream. level is the bzip2 block size setting (1–9).
                    BZip2.Compress(inputStream, outStreamMemory, true, level);
                    destBytes = outStreamMemory.ToArray();
                }
                catch (BZip2Exception e)
                {
                    System.Console.WriteLine(e.Message);
                    destBytes = null;
                }
                outStreamMemory.Close();
            }
            inputStream.Close();
        }
        return destBytes;
    }

    public static byte[] Decompress(byte[] bytes)
    {
        byte[] destBytes = null;
        using (MemoryStream inputStream = new MemoryStream(bytes))
        {
            using (var outStreamMemory = new MemoryStream())
            {
                try
                {
                    // Corrupt or non-bzip2 input lands in the catch below and yields null.
                    BZip2.Decompress(inputStream, outStreamMemory, true);
                    destBytes = outStreamMemory.ToArray();
                }
                catch (BZip2Exception e)
                {
                    System.Console.WriteLine(e.Message);
                    destBytes = null;
                }
                outStreamMemory.Close();
            }
            inputStream.Close();
        }
        return destBytes;
    }
}
