/*
 * Checks GetMD5 against the standard MD5 digest of "abc", for both the string and its UTF-8 bytes.
 */
using System.Text;
using Xunit;

public class MD5ToolTests
{
    [Fact]
    public void GetMD5MatchesRfc1321ForStringAndBytes()
    {
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Tool.GetMD5("abc"));
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", MD5Tool.GetMD5(Encoding.UTF8.GetBytes("abc")));
    }
}
