/*
 * Holds the passphrase and salt for SymEncryptor, and the derived type adds the algorithm choice.
 */
namespace Nortenix.Encryption
{
    public class SymEncryptorKeys
    {
        public string Passphrase { get; set; }
        public string Salt { get; set; }
    }

    public class SymEncryptorKeysNew : SymEncryptorKeys
    {
        public ESymEncryptionAlgorithm Algorithm { get; set; }
    }
}
