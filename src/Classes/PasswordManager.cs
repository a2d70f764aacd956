/*
 * Keeps a password in encrypted form and converts it with AESEncryption under one fixed key
 * literal; the static GetPasswordEncrypted produces the value to store in Password, and
 * GetPasswordDecrypted reads it back.
 */
using System.Reflection.Emit;
using System.Security.Cryptography;

namespace PDFShared.Classes
{
    /// <summary>
    /// Hides the class from designer property grids and from IntelliSense listings.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class PasswordManager
    {
        private string password;

        public PasswordManager()
        {

        }

        public string Password { get
            {
                return password;
            }
            set 
            { 
                password= value;
            } 
        }

        public static string GetPasswordEncrypted(string password)
        {
            // This key must match the one in GetPasswordDecrypted, or stored values cannot be
            // decrypted.
            return AESEncryption.Encrypt(password, "ENCRYPTION_KEY_PLACEHOLDER");
        }

        public string GetPasswordDecrypted()
        {
            // A null or empty Password returns an empty string and never reaches Decrypt.
            if (!string.IsNullOrEmpty(Password))
                return AESEncryption.Decrypt(Password, "ENCRYPTION_KEY_PLACEHOLDER");
            else
                return string.Empty;
        }
    }
}
