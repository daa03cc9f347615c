/*
 * Records a first-run trial marker for one product version, both in the HKLM registry and in a
 * file under the common application data folder. The key path is SOFTWARE\Classes\ followed by the
 * MD5 of the encrypted product name and then the MD5 of the encrypted major version. Value names
 * are MD5 hashes of encrypted labels, and values are Crypt.Encrypt output. If the version key
 * exists and its stored minor version matches, nothing is written. Otherwise install date, test
 * period and minor version are written to the registry and to a .license file.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace gallerex.License
{
	public class Init
	{
		public Init(string productname, string testperiod, string majorversion, string minorversion)
		{
			Microsoft.Win32.RegistryKey myKey = null;

			string sTemp = @"SOFTWARE\Classes\" + gallerex.License.MD5.GetMD5FromString(gallerex.License.Crypt.Encrypt(productname))
							+ @"\" + gallerex.License.MD5.GetMD5FromString(gallerex.License.Crypt.Encrypt(majorversion));

			//try to open key for new installation, validate key
			myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sTemp, true);
			if (myKey != null)
			{
				//Key found, validate, check minor version, 
				String sMinorversion =  myKey.GetValue(gallerex.License.MD5.GetMD5FromString(gallerex.License.Crypt.Encrypt("minorversion"))).ToString();
				// Comparing encrypted strings works because Encrypt always uses the same key and
				// IV, so equal input gives equal output.
				if (sMinorversion == gallerex.License.Crypt.Encrypt(minorversion))
				{
					//Key exists with file, do nothing stop initialisation
					return;
				}
			}

			//No key exists, generate new key and write it
			sTemp = @"SOFTWARE\Classes\" + gallerex.License.MD5.GetMD5FromString(gallerex.License.Crypt.Encrypt(productname));	 
			// Creates the product-level key, then the version subkey beneath it. SetValue below
			// overwrites existing values, so a new minor version replaces all three.
			myKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(sTemp);
			myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sTemp, true);

			sTemp = @"SOFTWARE\Classes\" + gallerex.License.MD5.GetMD5FromString(gallerex.License.Crypt.Encrypt(productname))
							+ @"\" + gallerex.License.MD5.GetMD5FromString(gallerex.License.Crypt.Encrypt(majorversion));

			myKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(sTemp);
			myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sTemp, true);

			String sInstalldateid = gallerex.License.MD5.GetMD5FromString(Crypt.Encrypt("installdate"));
			// The install date is the current tick count as decimal text, encrypted.
			String sInstalldate = gallerex.License.Crypt.Encrypt(System.DateTime.Now.Ticks.ToString());
			myKey.SetValue(sInstalldateid, sInstalldate); 
			
			String sTestperiodid = gallerex.License.MD5.GetMD5FromString(gallerex.License.Crypt.Encrypt("testperiod"));
			myKey.SetValue(sTestperiodid, Crypt.Encrypt(testperiod.Trim())); 

			String sMinorversionid = gallerex.License.MD5.GetMD5FromString(gallerex.License.Crypt.Encrypt("minorversion"));
			myKey.SetValue(sMinorversionid, Crypt.Encrypt(minorversion.Trim()));

			//set additinal values for application IDs
			myKey.SetValue("C71A35FB-8526-41d0-AAD2-63F075A0C777", "9EAAF546-1EA7-4cf7-AAAB-D6589FF42652");

			//Home-Verzeichnis sichern
			string sFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
			// All license files go into one gallerex folder, created when missing.
			sFolder += "\\gallerex";
			if (!Directory.Exists(sFolder))
				Directory.CreateDirectory(sFolder);

			// The file name uses the plain product name and major version, so product "X" and
			// major "2" give "XV2.license".
			string sFilename = productname + "V" + majorversion + ".license";
			StreamWriter sw = File.CreateText(sFolder + "\\" + sFilename);
			// Writes three lines in order: install date, test period, minor version. These are the
			// same encrypted strings as the registry values.
			sw.WriteLine(sInstalldate);
			sw.WriteLine(Crypt.Encrypt(testperiod.Trim()));
			sw.WriteLine(Crypt.Encrypt(minorversion.Trim()));
			sw.Close();
		} //Init	
		
	}
}
