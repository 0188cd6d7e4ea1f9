/*
 * Carries either a Base64 cipher text or a generated XML key pair.
 */
namespace Nortenix.Encryption
{
	public class ASymEncryptResult
	{
		public string CipherText { get; set; }
		public string PublicKeyXml { get; set; }
		public string PublicPrivateKeyXml { get; set; }
	}
}
