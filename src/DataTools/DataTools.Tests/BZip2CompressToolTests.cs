/*
 * Tests that BZip2CompressTool output is a real bzip2 stream that round-trips, and that foreign
 * bytes decompress to null.
 */
using System.Text;
using Xunit;

public class BZip2CompressToolTests
{
    [Fact]
    public void CompressRoundTripsAsBZip2Stream()
    {
        byte[] bytes = Encoding.UTF8.GetBytes("bzip2 bzip2 bzip2 round trip");
        byte[] compressed = BZip2CompressTool.Compress(bytes, 9);

        // A bzip2 stream starts with "BZh" followed by a block-size digit, so level 9 should
        // produce "BZh9".
        Assert.Equal("BZh9", Encoding.ASCII.GetString(compressed, 0, 4));
        Assert.Equal(bytes, BZip2CompressTool.Decompress(compressed));
    }

    [Fact]
    public void DecompressOfNonBZip2BytesReturnsNull()
    {
        Assert.Null(BZip2CompressTool.Decompress(Encoding.UTF8.GetBytes("This is not a bzip2 stream.")));
    }
}
