/*
 * Wraps RSA encryption with OAEP padding, decryption, and SHA-256 signing and verification, with
 * keys passed as XML strings and data returned as Base64 text. GeneratePublicPrivateKeyPair
 * supplies the public and full key XML that the other methods take. Each call builds its own
 * provider from that XML through CreateRsa and disposes it, so no key state is kept between calls.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Nortenix.Encryption
{
	public class ASymEncryptor : IASymEncryptor
	{
		private const int KEYSIZE = 2048;
		private const string HASHALGORITHM = "SHA256";

		public ASymEncryptResult Encrypt( byte[] pBytes, string pPublicKeyXml )
		{
			using ( RSACryptoServiceProvider rsa = this.CreateRsa( pPublicKeyXml ) )
			{
				// The true flag selects OAEP padding. Only CipherText is set on the result.
				return new ASymEncryptResult { CipherText = Convert.ToBase64String( rsa.Encrypt( pBytes, true ) ) };
			}
		}

		public ASymEncryptResult Encrypt( string pText, string pPublicKeyXml )
		{
			return this.Encrypt( Encoding.UTF8.GetBytes( pText ), pPublicKeyXml );
		}

		public string Decrypt( string pCyperText, string pPublicPrivateKeyXml )
		{
			return Encoding.UTF8.GetString( this.DecryptToBytes( pCyperText, pPublicPrivateKeyXml ) );
		}

		public byte[] DecryptToBytes( string pCyperText, string pPublicPrivateKeyXml )
		{
			using ( RSACryptoServiceProvider rsa = this.CreateRsa( pPublicPrivateKeyXml ) )
			{
				// This needs the private part of the key, and the padding must match what Encrypt
				// used.
				return rsa.Decrypt( Convert.FromBase64String( pCyperText ), true );
			}
		}

		public string Sign( string pText, string pPublicPrivateKeyXml )
		{
			using ( RSACryptoServiceProvider rsa = this.CreateRsa( pPublicPrivateKeyXml ) )
			{
				return Convert.ToBase64String( rsa.SignData( Encoding.UTF8.GetBytes( pText ), HASHALGORITHM ) );
			}
		}

		public bool VerifySignature( string pOriginalText, string pSignedText, string pPublicKeyXml )
		{
			using ( RSACryptoServiceProvider rsa = this.CreateRsa( pPublicKeyXml ) )
			{
				return rsa.VerifyData( Encoding.UTF8.GetBytes( pOriginalText ), HASHALGORITHM, Convert.FromBase64String( pSignedText ) );
			}
		}

		public ASymEncryptResult GeneratePublicPrivateKeyPair()
		{
			using ( var rsa = new RSACryptoServiceProvider( KEYSIZE ) )
			{
				return new ASymEncryptResult { PublicKeyXml = rsa.ToXmlString( false ), PublicPrivateKeyXml = rsa.ToXmlString( true ) };
			}
		}

		/// <summary>
		/// OAEP with SHA-1 takes 2 * 20 + 2 bytes of each block.
		/// </summary>
		public int GetMaxEncryptableLength()
		{
			// For 2048 bits this is 256 - 42 = 214 bytes. It assumes a KEYSIZE key, as
			// GeneratePublicPrivateKeyPair makes.
			return KEYSIZE / 8 - 42;
		}

		private RSACryptoServiceProvider CreateRsa( string pKeyXml )
		{
			var rsa = new RSACryptoServiceProvider();
			// This replaces the key the provider was created with. The caller owns and disposes
			// the returned provider.
			rsa.FromXmlString( pKeyXml );
			return rsa;
		}
	}
}
