/*
 * Checks the RSA encryptor end to end with a key pair made in the constructor. It covers round
 * trips of text and bytes, signatures that fail on changed text or another key, and the
 * GetMaxEncryptableLength limit.
 */
using System.Security.Cryptography;
using Xunit;

namespace Nortenix.Encryption.Tests
{
	public class ASymEncryptorTests
	{
		private readonly IASymEncryptor encryptor = new ASymEncryptor();
		private readonly ASymEncryptResult keys;

		public ASymEncryptorTests()
		{
			// xUnit builds a new instance for each test, so every test gets its own key pair.
			this.keys = this.encryptor.GeneratePublicPrivateKeyPair();
		}

		[Fact]
		public void EncryptsAndDecryptsWithGeneratedKeys()
		{
			string cipherText = this.encryptor.Encrypt( "Geheim ë€", this.keys.PublicKeyXml ).CipherText;
			Assert.Equal( "Geheim ë€", this.encryptor.Decrypt( cipherText, this.keys.PublicPrivateKeyXml ) );
			cipherText = this.encryptor.Encrypt( new byte[] { 0, 1, 255 }, this.keys.PublicKeyXml ).CipherText;
			Assert.Equal( new byte[] { 0, 1, 255 }, this.encryptor.DecryptToBytes( cipherText, this.keys.PublicPrivateKeyXml ) );
		}

		[Fact]
		public void SignatureVerifiesOnlyForSameTextAndKey()
		{
			string signature = this.encryptor.Sign( "tekst", this.keys.PublicPrivateKeyXml );
			Assert.True( this.encryptor.VerifySignature( "tekst", signature, this.keys.PublicKeyXml ) );
			Assert.False( this.encryptor.VerifySignature( "tekst!", signature, this.keys.PublicKeyXml ) );
			Assert.False( this.encryptor.VerifySignature( "tekst", signature, this.encryptor.GeneratePublicPrivateKeyPair().PublicKeyXml ) );
		}

		[Fact]
		public void EncryptsUpToMaxLength()
		{
			int maxLength = this.encryptor.GetMaxEncryptableLength();
			Assert.NotNull( this.encryptor.Encrypt( new byte[ maxLength ], this.keys.PublicKeyXml ).CipherText );
			// With a 2048-bit key, one byte past the 214-byte limit must make OAEP encryption
			// throw.
			Assert.Throws<CryptographicException>( () => this.encryptor.Encrypt( new byte[ maxLength + 1 ], this.keys.PublicKeyXml ) );
		}
	}
}
