/*
 * Extension method that hashes a string's UTF-8 bytes with MD5 and returns the 16-byte digest as
 * 32 lowercase hex characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace QuaveVan.Helpers
{
    public static class CryptoHelper
    {
        public static string Hash(this string s)
        {
            using (var md5 = MD5.Create())
            {
                var sBuilder = new StringBuilder();
                var data = md5.ComputeHash(Encoding.UTF8.GetBytes(s));
                for (int i = 0; i < data.Length; i++)
                {
                    // The "x2" format pads each byte to two digits, so the byte 10 becomes "0a"
                    // and the result length stays fixed.
                    sBuilder.Append(data[i].ToString("x2").ToLower());
                }
                return sBuilder.ToString();
            }
        }
    }
}
