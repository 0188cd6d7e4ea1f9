/*
 * Checks round trips for both algorithms, that old key objects still decrypt Rijndael cipher text,
 * and that a wrong passphrase throws.
 */
using System.Security.Cryptography;
using Xunit;

namespace Nortenix.Encryption.Tests
{
    public class SymEncryptorTests
    {
        private const string TEXT = "Geheime tekst ë€";

        private static SymEncryptorKeysNew Keys(ESymEncryptionAlgorithm pAlgorithm, string pPassphrase = "passphrase")
        {
            // The salt is 16 UTF-8 bytes, and Rfc2898DeriveBytes rejects salts under 8 bytes.
            return new SymEncryptorKeysNew { Passphrase = pPassphrase, Salt = "saltsaltsalt1234", Algorithm = pAlgorithm };
        }

        [Fact]
        public void EachAlgorithmRoundTripsWithItsOwnCipherText()
        {
            var encryptor = new SymEncryptor();
            string rijndael = encryptor.Encrypt(TEXT, Keys(ESymEncryptionAlgorithm.Rijndael256));
            string aes = encryptor.Encrypt(TEXT, Keys(ESymEncryptionAlgorithm.AES));
            // The same passphrase and salt with another algorithm must give different cipher text.
            Assert.NotEqual(rijndael, aes);
            Assert.Equal(TEXT, encryptor.Decrypt(rijndael, Keys(ESymEncryptionAlgorithm.Rijndael256)));
            Assert.Equal(TEXT, encryptor.Decrypt(aes, Keys(ESymEncryptionAlgorithm.AES)));
        }

        [Fact]
        public void OldKeysWorkAsRijndael256()
        {
            ISymEncryptor encryptor = new SymEncryptor();
            string cipherText = new SymEncryptor().Encrypt(TEXT, Keys(ESymEncryptionAlgorithm.Rijndael256));
            // The old key type has no Algorithm, so the converted keys keep the default value, and
            // the test expects that to select Rijndael.
            Assert.Equal(TEXT, encryptor.Decrypt(cipherText, new SymEncryptorKeys { Passphrase = "passphrase", Salt = "saltsaltsalt1234" }));
        }

        [Fact]
        public void WrongPassphraseThrows()
        {
            var encryptor = new SymEncryptor();
            string cipherText = encryptor.Encrypt(TEXT, Keys(ESymEncryptionAlgorithm.AES));
            // A key from another passphrase is expected to fail the padding check.
            Assert.Throws<CryptographicException>(() => encryptor.Decrypt(cipherText, Keys(ESymEncryptionAlgorithm.AES, "wrong")));
        }
    }
}
