using System;
using System.Text;

namespace ReminderBase
{
    /// <summary>
    /// Hides a password for the config file and restores it: the text's UTF-8 bytes mixed with the
    /// key's, in Base64, so the saved value holds no comma or line break.
    /// </summary>
    internal static class AccountObfuscator
    {
        public static string Hide(string key, string text)
        {
            return Convert.ToBase64String(Mix(key, Encoding.UTF8.GetBytes(text)));
        }

        public static string Restore(string key, string text)
        {
            return Encoding.UTF8.GetString(Mix(key, Convert.FromBase64String(text)));
        }

        private static byte[] Mix(string key, byte[] data)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            for (int i = 0; i < data.Length && keyBytes.Length > 0; i++)
            {
                data[i] ^= keyBytes[i % keyBytes.Length];
            }
            return data;
        }
    }
}
