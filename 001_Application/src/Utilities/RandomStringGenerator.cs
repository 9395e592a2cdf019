/*
 * Produces a random string of the requested length from a character set chosen by
 * RandomStringType. Each character is drawn with the cryptographic RandomNumberGenerator.
 */
using Application.Enums.Shared;
using System.Security.Cryptography;

namespace Application.Utilities
{
    public static class RandomStringGenerator
    {
        public static string Generate(RandomStringType randomStringType, int length)
        {
            string chars = string.Empty;
            switch (randomStringType)
            {
                case RandomStringType.Digits:
                    chars = "0123456789"; 
                    break;
                case RandomStringType.Letters:
                    chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
                    break;
                case RandomStringType.CapitalLetters:
                     chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    break;
                case RandomStringType.SmallLetters:
                    chars = "abcdefghijklmnopqrstuvwxyz";
                    break;
                case RandomStringType.CapitalLettersAndDigits:
                    chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    break;
                case RandomStringType.SmallLettersAndDigits:
                    chars = "0123456789abcdefghijklmnopqrstuvwxyz";
                    break;
                // Any type without its own case falls back to digits plus both letter cases, 62
                // characters in all.
                default:
                    chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
                    break;
            }
            // A length of 0 returns an empty string, and a negative length makes this allocation
            // throw.
            var stringChars = new char[length];

            for (int i = 0; i < length; i++)
            {
                // GetInt32(n) returns a uniform index in [0, n), so each character in the set is
                // equally likely, for example 1 in 10 for Digits.
                stringChars[i] = chars[RandomNumberGenerator.GetInt32(chars.Length)];
            }

            return new String(stringChars);
        }
    }
}
