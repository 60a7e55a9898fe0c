/*
 * Checks that non-ASCII text survives GZip compression as a non-empty Base64 string and
 * decompresses unchanged.
 */
using System;
using Xunit;

public class GZipCompressToolTests
{
    [Fact]
    public void CompressRoundTripsThroughBase64()
    {
        string text = "Grüße, 数据工具!";
        string compressed = GZipCompressTool.Compress(text);

        Assert.NotEmpty(Convert.FromBase64String(compressed));
        Assert.Equal(text, GZipCompressTool.Decompress(compressed));
    }
}
