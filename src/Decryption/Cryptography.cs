using System;
using System.Globalization;

namespace Decryption
{
    /// <summary>
    /// Turns the hex text of an encrypted key into bytes. No key is decrypted here: the first commit
    /// holds no decryption of its own, so DecryptFromByteArray makes no key and gives null.
    /// </summary>
    public static class Cryptography
    {
        #region Public Methods

        /// <summary>
        /// Text that is not an even number of hex digits gives an empty array.
        /// </summary>
        public static byte[] GetBytesFromHexString(string hex)
        {
            if (string.IsNullOrEmpty(hex) || hex.Length % 2 != 0)
                return new byte[0];

            var bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                    return new byte[0];
            }
            return bytes;
        }

        public static string DecryptFromByteArray(this byte[] encrypted, string password)
        {
            return null;
        }

        #endregion Public Methods
    }
}
