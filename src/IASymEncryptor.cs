/*
 * Declares a public-key encryption contract. Callers encrypt bytes or text under a public key
 * supplied as XML. They decrypt or sign with an XML key holding both the public and private parts,
 * and verify signatures against the public key alone. The contract also covers creating a key pair
 * and reporting the maximum encryptable length.
 */
namespace Nortenix.Encryption
{
	public interface IASymEncryptor
	{
		ASymEncryptResult Encrypt( byte[] pBytes, string pPublicKeyXml );
		ASymEncryptResult Encrypt( string pText, string pPublicKeyXml );
		string Decrypt( string pCyperText, string pPublicPrivateKeyXml );
		byte[] DecryptToBytes( string pCyperText, string pPublicPrivateKeyXml );
		string Sign( string pText, string pPublicPrivateKeyXml );
		bool VerifySignature( string pOriginalText, string pSignedText, string pPublicKeyXml );
		ASymEncryptResult GeneratePublicPrivateKeyPair();
		int GetMaxEncryptableLength();
	}
}
