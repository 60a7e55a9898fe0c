/*
 * Runs each DataTools helper on the first command-line argument or a default string. It prints the
 * BZip2 result (on UTF-8 bytes), the GZip result and the encryption result, each beside its round
 * trip, then the MD5 hash and the string code.
 */
using System;
using System.Text;

string text = args.Length > 0 ? args[0] : "Hello DataTools";
byte[] bytes = Encoding.UTF8.GetBytes(text);

byte[] bzip2 = BZip2CompressTool.Compress(bytes);
Console.WriteLine($"BZip2CompressTool: {bzip2.Length} bytes -> {Encoding.UTF8.GetString(BZip2CompressTool.Decompress(bzip2))}");

string gzip = GZipCompressTool.Compress(text);
Console.WriteLine($"GZipCompressTool:  {gzip} -> {GZipCompressTool.Decompress(gzip)}");

string encrypted = EncryptTool.Encryptor(text);
Console.WriteLine($"EncryptTool:       {encrypted} -> {EncryptTool.Decryptor(encrypted)}");

Console.WriteLine($"MD5Tool:           {MD5Tool.GetMD5(text)}");
Console.WriteLine($"StringCodeTool:    {StringCodeTool.GetStringCode(text)}");
