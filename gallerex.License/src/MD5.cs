/*
 * Hashes a string's UTF-8 bytes with MD5 into 32 lowercase hex characters. Init uses these hashes
 * as registry key and value names.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Security.Cryptography;

namespace gallerex.License
{
	public class MD5
	{
		public MD5(){
		}
		public static string GetMD5FromString(string s)
		{
			string sTemp = "";
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			UTF8Encoding encoder = new UTF8Encoding();
			Byte[] targetData = md5.ComputeHash(encoder.GetBytes(s));
			foreach (byte b in targetData)
			{
				string hexa = b.ToString("x");
				// ToString("x") drops leading zeros, so byte 0x0A gives "a", stored here as "0a".
				if (hexa.Length == 2)
				{
					sTemp = sTemp + hexa;
				}
				else
				{
					sTemp = sTemp + "0" + hexa;
				}
			}
			return sTemp;
		}

		public static string GetKey(string s)
		{
			// Returns characters 4 to 11 in upper case. Input shorter than 12 characters throws.
			return s.Substring(4, 8).ToUpper();
		}
	
	}
}
