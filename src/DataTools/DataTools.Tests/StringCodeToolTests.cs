/*
 * Checks GetStringCode: short text becomes "code:" plus a normalized form, longer text becomes its
 * MD5, and null or empty input gives null.
 */
using Xunit;

public class StringCodeToolTests
{
    [Fact]
    public void ShortTextGivesCode()
    {
        // The spaces are dropped and the letters lowercased.
        Assert.Equal("code:helloworld", StringCodeTool.GetStringCode(" Hello World "));
    }

    [Fact]
    public void TextLongerThan32BytesGivesMD5()
    {
        Assert.Equal("afcc9690d0f1d715fa6ef16279c2446b", StringCodeTool.GetStringCode("this is a much longer string than thirty two bytes"));
    }

    [Fact]
    public void LengthBoundaryAndEmptyInput()
    {
        // Exactly 32 characters still gives a code, while a 33rd character switches the result to
        // the MD5 of the text.
        string text32 = new string('a', 32);
        Assert.Equal("code:" + text32, StringCodeTool.GetStringCode(text32));
        Assert.Equal(MD5Tool.GetMD5(text32 + "a"), StringCodeTool.GetStringCode(text32 + "a"));
        Assert.Null(StringCodeTool.GetStringCode(null));
        Assert.Null(StringCodeTool.GetStringCode(""));
    }
}
