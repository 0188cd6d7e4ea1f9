/*
 * Names the asymmetric encryption algorithm choices, of which RSA is the only one.
 */
namespace Nortenix.Encryption
{
	public enum EASymEncryptionAlgorithm
	{
		RSA
	}
}
