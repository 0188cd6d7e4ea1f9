/*
 * Encrypts and decrypts UTF-8 text as Base64, using a key and IV derived from a passphrase and
 * salt, with either AES or Rijndael with a 256-bit block. Both directions go through Transform, so
 * the same keys and text always give the same cipher text. The obsolete overloads copy the old key
 * type into the new one and leave Algorithm at its default.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Nortenix.Encryption
{
    public class SymEncryptor : ISymEncryptorNew
    {
        private const int KEYSIZE = 256;

        public string Encrypt(string pText, SymEncryptorKeysNew pKeys)
        {
            return Convert.ToBase64String(this.Transform(Encoding.UTF8.GetBytes(pText), pKeys, true));
        }

        public string Decrypt(string pCipherText, SymEncryptorKeysNew pKeys)
        {
            return Encoding.UTF8.GetString(this.Transform(Convert.FromBase64String(pCipherText), pKeys, false));
        }

        [Obsolete("Gebruik de nieuwe Encrypt")]
        public string Encrypt(string pText, SymEncryptorKeys pKeys)
        {
            return this.Encrypt(pText, new SymEncryptorKeysNew { Passphrase = pKeys.Passphrase, Salt = pKeys.Salt });
        }

        [Obsolete("Gebruik de nieuwe Decrypt")]
        public string Decrypt(string pCipherText, SymEncryptorKeys pKeys)
        {
            return this.Decrypt(pCipherText, new SymEncryptorKeysNew { Passphrase = pKeys.Passphrase, Salt = pKeys.Salt });
        }

        private byte[] Transform(byte[] pInput, SymEncryptorKeysNew pKeys, bool pEncrypt)
        {
            // Any value other than AES selects Rijndael with a 256-bit block, so its IV is 32
            // bytes against 16 for AES.
            using (SymmetricAlgorithm algorithm = pKeys.Algorithm == ESymEncryptionAlgorithm.AES ? (SymmetricAlgorithm)Aes.Create() : new RijndaelManaged { BlockSize = 256 })
            using (var deriveBytes = new Rfc2898DeriveBytes(pKeys.Passphrase, Encoding.UTF8.GetBytes(pKeys.Salt)))
            {
                algorithm.Key = deriveBytes.GetBytes(KEYSIZE / 8);
                // Key bytes are taken before IV bytes from one stream. Swapping the order changes
                // both and breaks decryption of earlier cipher text.
                algorithm.IV = deriveBytes.GetBytes(algorithm.BlockSize / 8);
                using (ICryptoTransform transform = pEncrypt ? algorithm.CreateEncryptor() : algorithm.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(pInput, 0, pInput.Length);
                }
            }
        }
    }
}
