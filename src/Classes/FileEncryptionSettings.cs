/*
 * Holds the settings for encrypting output files: whether to encrypt, whether the password is
 * static or dynamic, and the PasswordManager and RuleInfo that go with it. Both objects are
 * created up front, so the properties are not null unless a caller assigns null.
 */
namespace PDFShared.Classes
{
    public class FileEncryptionSettings
    {
        public enum PasswordTypes
        {
            Static,
            Dynamic
        }

        bool _Encrypt = false;
        PasswordTypes _PasswordType = default;

        PasswordManager _PasswordManager = new PasswordManager();
        RuleInfo _RuleInfo = new RuleInfo();

        public FileEncryptionSettings()
        {
        }

        public bool Encrypt { get => _Encrypt; set => _Encrypt = value; }
        public PasswordTypes PasswordType { get => _PasswordType; set => _PasswordType = value; }
        public PasswordManager PasswordManager { get => _PasswordManager; set => _PasswordManager = value; }
        public RuleInfo RuleInfo { get => _RuleInfo; set => _RuleInfo = value; }
    }
}
