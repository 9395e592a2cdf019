/*
 * Hashes the string's UTF-8 bytes with MD5 and returns 32 lowercase hex characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace Application.Extentions.Shared;

public static class MD5Encryption
{
    public static string HashMD5(this string text)
    {
        return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLower();
    }
}
