using System;
using System.IO;
using System.Security.Cryptography;

namespace SOLRITO.Utils.Mail
{
	//
	// RijndaelSimple Class.
	// This class uses a symmetric key algorithm (Rijndael/AES) to encrypt and 
	// decrypt data. As long as encryption and decryption routines use the same
	// parameters to generate the keys, the keys are guaranteed to be the same.	
	// The class uses static functions with duplicate code to make it easier to
	// demonstrate encryption and decryption logic. In a real-life application, 
	// this may not be the most efficient way of handling encryption, so - as
	// soon as you feel comfortable with it - you may want to redesign this class.
	//

	internal sealed class RijndaelSimple
	{
		//
		// Encrypts specified plaintext using Rijndael symmetric key algorithm
		// and returns a base64-encoded result.
		//
		// Plaintext value to be encrypted.
		// Passphrase from which a pseudo-random password will be derived. The
		// derived password will be used to generate the encryption key. 
		// Passphrase can be any string. In this example we assume that this
		// passphrase is an ASCII string.
		// Salt value used along with passphrase to generate password. Salt can
		// be any string. In this example we assume that salt is an ASCII string.
		// Hash algorithm used to generate password. Allowed values are: "MD5" and
		// "SHA1". SHA1 hashes are a bit slower, but more secure than MD5 hashes.
		// Number of iterations used to generate password. One or two iterations
		// should be enough.
		// Initialization vector (or IV). This value is required to encrypt the
		// first block of plaintext data. For RijndaelManaged class IV must be 
		// exactly 16 ASCII characters long.
		// Size of encryption key in bits. Allowed values are: 128, 192, and 256. 
		// Longer keys are more secure than shorter keys.
		// Encrypted value formatted as a base64-encoded string.
		public static string Encrypt(string plainText,
													   string passPhrase,
													   string saltValue,
													   string hashAlgorithm,
													   int passwordIterations,
													   string initVector,
													   int keySize)
		{
			// Convert strings into byte arrays.
			// Let us assume that strings only contain ASCII codes.
			// If strings include Unicode characters, use Unicode, UTF7, or UTF8 
			// encoding.
			byte[] initVectorBytes = null;
			// ASCII turns each non-ASCII character into '?', so different IV or salt strings can
			// yield the same bytes. The IV byte count must equal the block size.
			initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
			byte[] saltValueBytes = null;
			saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);
			// Convert our plaintext into a byte array.
			// Let us assume that plaintext contains UTF8-encoded characters.
			byte[] plainTextBytes = null;
			// Plaintext is UTF-8 while the salt and IV are ASCII. Decrypt must decode with UTF-8
			// to match.
			plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
			// First, we must create a password, from which the key will be derived.
			// This password will be generated from the specified passphrase and 
			// salt value. The password will be created using the specified hash 
			// algorithm. Password creation can be done in several iterations.
			PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
			// Use the password to generate pseudo-random bytes for the encryption
			// key. Specify the size of the key in bytes (instead of bits).
			byte[] keyBytes = null;
			// Example: 256 bits gives 32 key bytes and 128 gives 16. A length other than 16, 24 or
			// 32 bytes makes key creation fail.
			keyBytes = password.GetBytes(keySize / 8);
			// Create uninitialized Rijndael encryption object.
			RijndaelManaged symmetricKey = new RijndaelManaged();
			// It is reasonable to set encryption mode to Cipher Block Chaining
			// (CBC). Use default options for other symmetric key parameters.
			symmetricKey.Mode = CipherMode.CBC;
			// Generate encryptor from the existing key bytes and initialization 
			// vector. Key size will be defined based on the number of the key 
			// bytes.
			ICryptoTransform encryptor = null;
			// With the default PKCS7 padding, ciphertext is rounded up to whole 16-byte blocks.
			// Example: 5 bytes encrypt to 16 and 16 bytes to 32, which is 44 base64 characters.
			encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
			// Define memory stream which will be used to hold encrypted data.
			MemoryStream memoryStream = null;
			memoryStream = new MemoryStream();
			// Define cryptographic stream (always use Write mode for encryption).
			CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
			// Start encrypting.
			cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
			// Finish encrypting.
			cryptoStream.FlushFinalBlock();
			// Convert our encrypted data from a memory stream into a byte array.
			byte[] cipherTextBytes = null;
			// Read only after FlushFinalBlock, or the padded last block would be missing.
			cipherTextBytes = memoryStream.ToArray();
			// Close both streams.
			memoryStream.Close();
			// The final block was already flushed, so closing the memory stream first loses no
			// data.
			cryptoStream.Close();
			// Convert encrypted data into a base64-encoded string.
			return Convert.ToBase64String(cipherTextBytes);
		}

		//
		// Decrypts specified ciphertext using Rijndael symmetric key algorithm.
		//
		// Base64-formatted ciphertext value.
		// Passphrase from which a pseudo-random password will be derived. The
		// derived password will be used to generate the encryption key. 
		// Passphrase can be any string. In this example we assume that this
		// passphrase is an ASCII string.
		// Salt value used along with passphrase to generate password. Salt can
		// be any string. In this example we assume that salt is an ASCII string.
		// Hash algorithm used to generate password. Allowed values are: "MD5" and
		// "SHA1". SHA1 hashes are a bit slower, but more secure than MD5 hashes.
		// Number of iterations used to generate password. One or two iterations
		// should be enough.
		// Initialization vector (or IV). This value is required to encrypt the
		// first block of plaintext data. For RijndaelManaged class IV must be 
		// exactly 16 ASCII characters long.
		// Size of encryption key in bits. Allowed values are: 128, 192, and 256. 
		// Longer keys are more secure than shorter keys.
		// Decrypted string value.
		// Most of the logic in this function is similar to the Encrypt
		// logic. In order for decryption to work, all parameters of this function
		// - except cipherText value - must match the corresponding parameters of
		// the Encrypt function which was called to generate the
		// ciphertext.
		public static string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
		{
			// Convert strings defining encryption key characteristics into byte
			// arrays. Let us assume that strings only contain ASCII codes.
			// If strings include Unicode characters, use Unicode, UTF7, or UTF8
			// encoding.
			byte[] initVectorBytes = null;
			initVectorBytes = System.Text.Encoding.ASCII.GetBytes(initVector);
			byte[] saltValueBytes = null;
			saltValueBytes = System.Text.Encoding.ASCII.GetBytes(saltValue);

			// Convert our ciphertext into a byte array.
			byte[] cipherTextBytes = null;
			// Text that is not valid base64 throws FormatException here, before any key work.
			cipherTextBytes = System.Convert.FromBase64String(cipherText);

			// First, we must create a password, from which the key will be 
			// derived. This password will be generated from the specified 
			// passphrase and salt value. The password will be created using
			// the specified hash algorithm. Password creation can be done in
			// several iterations.
			PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);

			// Use the password to generate pseudo-random bytes for the encryption
			// key. Specify the size of the key in bytes (instead of bits).
			byte[] keyBytes = null;
			keyBytes = password.GetBytes(keySize / 8);

			// Create uninitialized Rijndael encryption object.
			RijndaelManaged symmetricKey = new RijndaelManaged();

			// It is reasonable to set encryption mode to Cipher Block Chaining
			// (CBC). Use default options for other symmetric key parameters.
			symmetricKey.Mode = CipherMode.CBC;

			// Generate decryptor from the existing key bytes and initialization 
			// vector. Key size will be defined based on the number of the key 
			// bytes.
			ICryptoTransform decryptor = null;
			// In CBC, a wrong IV only garbles the first 16 plaintext bytes. A wrong key or
			// iteration count usually surfaces as a CryptographicException from the read loop.
			decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

			// Define memory stream which will be used to hold encrypted data.
			MemoryStream memoryStream = null;
			memoryStream = new MemoryStream(cipherTextBytes);

			// Define cryptographic stream (always use Read mode for decryption).
			CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

			// Since at this point we don't know what the size of decrypted data
			// will be, allocate the buffer long enough to hold ciphertext;
			// plaintext is never longer than ciphertext.
			byte[] plainTextBytes = null;
			// Padding removal makes the plaintext shorter than the ciphertext, so this buffer
			// always fits it.
			plainTextBytes = new byte[cipherTextBytes.Length + 1];

			// Start decrypting.
			int decryptedByteCount = 0;
			int bytesRead = 0;
			// Read can return fewer bytes than requested, so the loop runs until it returns 0.
			// Only decryptedByteCount bytes are decoded, which leaves the spare tail unused.
			while ((bytesRead = cryptoStream.Read(plainTextBytes, decryptedByteCount, plainTextBytes.Length - decryptedByteCount)) > 0)
				decryptedByteCount += bytesRead;

			// Close both streams.
			memoryStream.Close();
			cryptoStream.Close();

			// Convert decrypted data into a string. 
			// Let us assume that the original plaintext string was UTF8-encoded.
			string plainText = null;
			plainText = System.Text.Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);

			// Return decrypted string.
			return plainText;
		}
	}
}
