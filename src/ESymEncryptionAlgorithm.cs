/*
 * Lists the symmetric algorithm choices, Rijndael256 and AES.
 */
namespace Nortenix.Encryption
{
    public enum ESymEncryptionAlgorithm
    {
        Rijndael256,
        AES
    }
}
