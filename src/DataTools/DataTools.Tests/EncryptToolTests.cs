/*
 * Checks EncryptTool string and byte round trips, a fixed known answer for the built-in key, the
 * DATATOOLS_DES_KEY and DATATOOLS_DES_IV overrides, and the exceptions for empty or malformed
 * input.
 */
using System;
using System.Runtime.Loader;
using Xunit;

public class EncryptToolTests
{
    [Fact]
    public void StringRoundTripsAndMatchesKnownAnswer()
    {
        // Pins the ciphertext under the built-in key and IV, so any change to those or to the
        // cipher settings fails here.
        Assert.Equal("R5tgSABDc23Z6F2y0MuvZd==", EncryptTool.Encryptor("secret text"));
        Assert.Equal("secret text", EncryptTool.Decryptor(EncryptTool.Encryptor("secret text")));
    }

    [Fact]
    public void KeyAndIVComeFromSettings()
    {
        string builtIn = EncryptTool.Encryptor("secret text");
        Environment.SetEnvironmentVariable("DATATOOLS_DES_KEY", "OtherKey");
        Environment.SetEnvironmentVariable("DATATOOLS_DES_IV", "Other_IV");
        try
        {
            // A new load context gives a separate copy of the type that is initialized after the
            // variables are set, so their values can take effect. Reflection is needed because
            // that copy is not the compile-time type.
            Type tool = new AssemblyLoadContext("settings").LoadFromAssemblyPath(typeof(EncryptTool).Assembly.Location).GetType("EncryptTool");
            string result = (string)tool.GetMethod("Encryptor", new[] { typeof(string) }).Invoke(null, new object[] { "secret text" });
            Assert.NotEqual(builtIn, result);
            Assert.Equal("secret text", tool.GetMethod("Decryptor", new[] { typeof(string) }).Invoke(null, new object[] { result }));
        }
        finally
        {
            // Clearing the variables keeps them from reaching other tests in the same process.
            Environment.SetEnvironmentVariable("DATATOOLS_DES_KEY", null);
            Environment.SetEnvironmentVariable("DATATOOLS_DES_IV", null);
        }
    }

    [Fact]
    public void BytesRoundTrip()
    {
        byte[] data = { 0, 1, 128, 255 };
        Assert.Equal(data, EncryptTool.Decryptor(EncryptTool.Encryptor(data)));
    }

    [Fact]
    public void EmptyOrInvalidInputThrows()
    {
        Assert.Equal("The data you want to encryptor is null.", Assert.Throws<Exception>(() => EncryptTool.Encryptor("")).Message);
        Assert.Equal("The data you want to encryptor is null.", Assert.Throws<Exception>(() => EncryptTool.Encryptor(new byte[0])).Message);
        Assert.Throws<Exception>(() => EncryptTool.Decryptor("not base64!"));
    }
}
