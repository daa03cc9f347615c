/*
 * Turns a string into uppercase hex text with Rijndael, and back. Both directions use a 256-bit
 * block and a 256-bit key, each derived from the same fixed passphrase. Encrypt encodes the input
 * as UTF-16, streams it through an encryptor and writes every cipher byte as two hex digits.
 * Decrypt parses the hex pairs into bytes, streams them through the matching decryptor and decodes
 * the result as UTF-16. The two methods must agree on passphrase and sizes, or decryption fails.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace gallerex.License
{
	public class Crypt
	{
		/// <summary>
		/// KEYSIZE must equal the 32 bytes (256 bits) that GetKeyByKeyString always returns, and
		/// BLOCKSIZE must equal the 32-byte IV.
		/// </summary>
		private const int KEYSIZE = 256;
		private const int BLOCKSIZE = 256;


		public Crypt()
		{

		}

		/// <summary>
		/// Forces the string to exactly 16 characters so that its UTF-16 bytes are always 32. A
		/// 20-character string is cut to its first 16, and a 10-character string gets six '#'
		/// appended.
		/// </summary>
		private static byte[] GetKeyByKeyString(string strKeyString)
		{
			//Erstelle Key aus 16 Zeichen (Unicode: 32 Bytes = 256 Bit).
			int iBytes = 16;

			//Anpassung Key-String auf Key-Länge.
			if (strKeyString.Length > iBytes)
				strKeyString = strKeyString.Substring(0, iBytes);
			if (strKeyString.Length < iBytes)
				strKeyString = strKeyString.PadRight(iBytes, '#');

			byte[] byteKeyString = Encoding.Unicode.GetBytes(strKeyString);

			return byteKeyString;
		}

		/// <summary>
		/// Returns the same 32 bytes as the key, which matches the 256-bit block size set on the
		/// cipher.
		/// </summary>
		private static byte[] GetIVByKeyString(String strKeyString)
		{
			byte[] byteIV = GetKeyByKeyString(strKeyString);

			return byteIV;
		}
		public static string Encrypt(string strInputString)
		{
			string pw = @"ChangeMePW";
			try
			{
				byte[] byteKey = GetKeyByKeyString(pw);
				byte[] byteIV = GetIVByKeyString(pw);

				string strEncrypted = "";

				RijndaelManaged RijndaelCipher = new RijndaelManaged();
				RijndaelCipher.BlockSize = BLOCKSIZE;
				RijndaelCipher.KeySize = KEYSIZE;

				MemoryStream msInput = new MemoryStream(Encoding.Unicode.GetBytes(strInputString));
				MemoryStream msEncrypted = new MemoryStream();

				CryptoStream csCryptoStream = new CryptoStream(msEncrypted, RijndaelCipher.CreateEncryptor(byteKey, byteIV), CryptoStreamMode.Write);

				int iBytePosition;
				while ((iBytePosition = msInput.ReadByte()) != -1)
				{
					csCryptoStream.WriteByte((byte)iBytePosition);
				}
				// Closing the CryptoStream flushes the final padded block into msEncrypted, so it
				// must happen before ToArray.
				csCryptoStream.Close();

				//Encrypt Byte-Array to string
				msEncrypted.Close();
				msInput.Close();
				// ToArray still returns the buffer after the MemoryStream is closed.
				byte[] bytesEncrypted = msEncrypted.ToArray();

				// Each byte becomes two uppercase hex digits, so 32 cipher bytes give 64
				// characters.
				foreach (byte b in bytesEncrypted)
					strEncrypted += b.ToString("X2");

				return strEncrypted;
			}
			catch (System.Security.Cryptography.CryptographicException ex)
			{
				// Rethrows with only the original message, dropping the inner exception.
				throw new System.Security.Cryptography.CryptographicException(ex.Message);
			}
		}
		public static string Decrypt(string strInputString)
		{
			string pw = @"ChangeMePW"; 
			// Nothing stored decrypts to nothing, as the callers' checks for "" expect.
			if (strInputString == "") return "";
			try
			{

			byte[] byteKey = GetKeyByKeyString(pw);
			byte[] byteIV = GetIVByKeyString(pw);

			RijndaelManaged RijndaelCipher = new RijndaelManaged();
			RijndaelCipher.BlockSize = BLOCKSIZE;
			RijndaelCipher.KeySize = KEYSIZE;

			MemoryStream msInput = new MemoryStream();
			int i;
			// Takes two characters per byte. An odd length or non-hex text throws from Substring
			// or Byte.Parse, and those exceptions are not caught by the handler below.
			for (i = 0; i < strInputString.Length; i += 2)
				msInput.WriteByte(System.Byte.Parse(strInputString.Substring(i, 2), System.Globalization.NumberStyles.HexNumber));
			// Rewinds so the decrypting stream reads from the first byte.
			msInput.Position = 0;

			MemoryStream msEncrypted = new MemoryStream();

			CryptoStream csCryptoStream = new CryptoStream(msInput, RijndaelCipher.CreateDecryptor(byteKey, byteIV), CryptoStreamMode.Read);

			int iBytePosition;
			while ((iBytePosition = csCryptoStream.ReadByte()) != -1)
				msEncrypted.WriteByte((byte)iBytePosition);
			csCryptoStream.Close();

			msEncrypted.Close();
			msInput.Close();
			byte[] bytesEncrypted = msEncrypted.ToArray();

			return Encoding.Unicode.GetString(bytesEncrypted);
			} 
			catch (System.Security.Cryptography.CryptographicException ex)
			{
				// The appended text says the cause is probably a wrong password.
				throw new System.Security.Cryptography.CryptographicException(ex.Message + "\n\nGrund: wahrscheinlich falsches Password.");
			}
		}
	}						
}
