/*
 * String helpers the forms call: slicing, searching, splitting on a string, and RSA for stored passwords.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringExtensions
    {
        private const string KeyContainer = "App.Settings";

        public static string Left(this string s, int length)
        {
            return s.Substring(0, Math.Min(length, s.Length));
        }

        public static string Right(this string s, int length)
        {
            return s.Substring(s.Length - Math.Min(length, s.Length));
        }

        public static bool IsNullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static string GetBetween(this string s, string start, string end)
        {
            int i = s.IndexOf(start, StringComparison.Ordinal);
            if (i < 0) return "";
            i += start.Length;
            int j = s.IndexOf(end, i, StringComparison.Ordinal);
            return j < 0 ? "" : s.Substring(i, j - i);
        }

        public static string[] Split(this string s, string separator, StringSplitOptions options)
        {
            return s.Split(new[] { separator }, options);
        }

        /// <summary>
        /// The key is an RSA key as XML; an empty key uses the program's own key pair, kept in a fixed
        /// key container so that what one run encrypts another run decrypts.
        /// </summary>
        public static string EncryptRSA(this string s, string key)
        {
            using (RSACryptoServiceProvider rsa = Rsa(key))
            {
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(s), false));
            }
        }

        public static string DecryptRSA(this string s, string key)
        {
            using (RSACryptoServiceProvider rsa = Rsa(key))
            {
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(s), false));
            }
        }

        private static RSACryptoServiceProvider Rsa(string key)
        {
            if (key.IsNullOrEmpty()) return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = KeyContainer });
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(key);
            return rsa;
        }
    }
}
