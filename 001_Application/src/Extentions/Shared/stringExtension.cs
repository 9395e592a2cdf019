/*
 * String helpers for normalizing text, reversible DES encryption, Brotli compression, and parsing
 * time, path and filter text. Each encrypt and compress method has a matching reverse here, and a
 * value must go back through that matching method.
 */
using Application.Enums.Shared;
using Application.Utilities;
using Newtonsoft.Json;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace Application.Extentions.Shared;

public static class stringExtension
{
    /// <summary>
    /// The DES key and IV are shared by the encrypt and decrypt methods. Changing either one makes
    /// earlier ciphertext undecryptable.
    /// </summary>
    private static readonly byte[] desKey = Encoding.ASCII.GetBytes("Fl1ghtBk");
    private static readonly byte[] desIV = Encoding.ASCII.GetBytes("Bk8Fl1gh");

    /// <summary>
    /// Maps Persian and Arabic-Indic digits to ASCII digits (for example '۵' becomes '5'), and
    /// Arabic yeh and kaf to their Persian forms. Null or empty text is returned unchanged.
    /// </summary>
    public static string CharacterAnalysis(this string text)
    {
        if (string.IsNullOrEmpty(text))
            return text;
        var builder = new StringBuilder(text.Length);
        foreach (var c in text)
        {
            if (c >= '\u06F0' && c <= '\u06F9') builder.Append((char)('0' + c - '\u06F0'));
            else if (c >= '\u0660' && c <= '\u0669') builder.Append((char)('0' + c - '\u0660'));
            else if (c == '\u064A') builder.Append('\u06CC');
            else if (c == '\u0643') builder.Append('\u06A9');
            else builder.Append(c);
        }
        return builder.ToString();
    }

    /// <summary>
    /// Produces Base64 of DES output with the .NET default CBC mode and PKCS7 padding, URL-encoded
    /// unless urlEncoded is false.
    /// </summary>
    public static string EncriptWithDESAlgoritm(this string text, bool urlEncoded = true)
    {
        using var des = DES.Create();
        var encrypted = des.CreateEncryptor(desKey, desIV).TransformFinalBlock(Encoding.UTF8.GetBytes(text), 0, Encoding.UTF8.GetByteCount(text));
        var result = Convert.ToBase64String(encrypted);
        return urlEncoded ? HttpUtility.UrlEncode(result) : result;
    }

    /// <summary>
    /// The urlEncoded flag must match the one used when encrypting. UrlDecode on plain Base64 turns
    /// '+' into a space, and decoding then fails.
    /// </summary>
    public static string DecriptWithDESAlgoritm(this string text, bool urlEncoded = true)
    {
        var bytes = Convert.FromBase64String(urlEncoded ? HttpUtility.UrlDecode(text) : text);
        using var des = DES.Create();
        return Encoding.UTF8.GetString(des.CreateDecryptor(desKey, desIV).TransformFinalBlock(bytes, 0, bytes.Length));
    }

    public static async Task<byte[]> BrotliCompressAsync(this string text)
    {
        using var output = new MemoryStream();
        // The Brotli stream must be disposed before ToArray so its final block reaches output.
        // MemoryStream.ToArray still works after the stream is disposed.
        using (var brotli = new BrotliStream(output, CompressionLevel.Fastest))
        {
            await brotli.WriteAsync(Encoding.UTF8.GetBytes(text));
        }
        return output.ToArray();
    }

    public static async Task<string> BrotliDecompressAsync(this byte[] data)
    {
        using var brotli = new BrotliStream(new MemoryStream(data), CompressionMode.Decompress);
        using var reader = new StreamReader(brotli, Encoding.UTF8);
        return await reader.ReadToEndAsync();
    }

    public static TimeSpan ToTimeSpan(this string time)
    {
        // Digits are normalized first, so "۱۲:۳۰" parses as 12:30. Text that is not a valid time
        // throws FormatException.
        return TimeSpan.Parse(time.CharacterAnalysis().Trim());
    }

    public static DateTime? ToDateTime(this string date, string time, CalendarType calendarType)
    {
        return StringDateTime.ToDateTime(date, time, calendarType);
    }

    public static string GetFileExtension(this string path)
    {
        // Returns the extension without its dot: "a/b.pdf" gives "pdf". A blank path or a path
        // with no extension gives an empty string.
        return string.IsNullOrWhiteSpace(path) ? string.Empty : Path.GetExtension(path).TrimStart('.');
    }

    public static dynamic ToFilterExpression(this string filters)
    {
        // A blank filter string becomes an empty JSON object, so callers get an object rather than
        // null.
        return JsonConvert.DeserializeObject<dynamic>(string.IsNullOrWhiteSpace(filters) ? "{}" : filters);
    }
}
