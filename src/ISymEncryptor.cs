/*
 * Defines symmetric string encryption contracts: ISymEncryptor works with SymEncryptorKeys, and
 * ISymEncryptorNew adds overloads taking SymEncryptorKeysNew.
 */
using System;

namespace Nortenix.Encryption
{
	public interface ISymEncryptor
	{
		string Encrypt( string pText, SymEncryptorKeys pKeys );
		string Decrypt( string pCipherText, SymEncryptorKeys pKeys );
	}

    public interface ISymEncryptorNew : ISymEncryptor
    {
        string Encrypt(string pText, SymEncryptorKeysNew pKeys);
        string Decrypt(string pCipherText, SymEncryptorKeysNew pKeys);

        /// <summary>
        /// Redeclaring the old overloads lets calls made through an ISymEncryptorNew reference be
        /// flagged obsolete.
        /// </summary>
        [Obsolete("Gebruik de nieuwe Encrypt")]
        string Encrypt(string pText, SymEncryptorKeys pKeys);

        [Obsolete("Gebruik de nieuwe Decrypt")]
        string Decrypt(string pCipherText, SymEncryptorKeys pKeys);
    }
}
