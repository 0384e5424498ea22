/*
 * Encrypt turns the key into a 32-byte AES key with SHA-256, puts the random 16-byte IV before the
 * ciphertext, appends a 32-byte HMAC-SHA256 of IV plus ciphertext, and Base64-encodes the whole.
 * Decrypt splits off the last 32 bytes, checks them against a fresh HMAC of the rest, and only
 * then decrypts.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace QuasaRa.Addins.Common
{
	/// <summary>
	/// Encrypts a string with a key into Base64 text (AES, with an HMAC so that the wrong key
	/// fails instead of giving other text).
	/// </summary>
	public class EncDec
	{
		public static string Encrypt(string clearText, string key)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = Hash(key);
				byte[] data = Encoding.UTF8.GetBytes(clearText);
				byte[] cipher = aes.IV.Concat(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length)).ToArray();
				return Convert.ToBase64String(cipher.Concat(Sign(cipher, key)).ToArray());
			}
		}

		public static string Decrypt(string cipherText, string key)
		{
			byte[] all = Convert.FromBase64String(cipherText);
			byte[] cipher = all.Take(all.Length - 32).ToArray();
			// Fewer than 48 decoded bytes leave no full IV, so they are refused the same way as a
			// wrong key; for example, 40 bytes give an 8-byte cipher.
			if (cipher.Length < 16 || !Sign(cipher, key).SequenceEqual(all.Skip(cipher.Length)))
			{
				throw new CryptographicException("The text was not encrypted with this key.");
			}
			using (Aes aes = Aes.Create())
			{
				aes.Key = Hash(key);
				aes.IV = cipher.Take(16).ToArray();
				return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 16, cipher.Length - 16));
			}
		}

		private static byte[] Hash(string key)
		{
			using (SHA256 sha = SHA256.Create())
			{
				return sha.ComputeHash(Encoding.UTF8.GetBytes(key));
			}
		}

		private static byte[] Sign(byte[] data, string key)
		{
			using (HMACSHA256 hmac = new HMACSHA256(Hash(key)))
			{
				return hmac.ComputeHash(data);
			}
		}
	}
}
