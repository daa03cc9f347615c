/*
 * Decides a product's license state from a subkey under HKEY_LOCAL_MACHINE and a license file, and
 * records a registration. The constructor does all the checking. It reads the install date, test
 * period and minor version from the subkey, whose path and value names pass through Crypt.Encrypt
 * and MD5.GetMD5FromString. It then checks them against the license file, and from the stored name
 * and key or the elapsed days settles on Registered, InvalidKey, Expired or InTestPeriod. Register
 * later checks a typed key against GetRequiredKey and writes name and key back into the same
 * subkey.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace gallerex.License
{
	public class Manager
	{
		/// <summary>
		/// Zur Zeit möglichen Zustände
		/// </summary>
		public enum States
		{
			Unknown, //Nicht bestimmbar
			InstallationError, //Fehler bei der Installation
			FirstStart, //Erster Programmstart
			InTestPeriod, //In Testperiode
			Expired, //Testperiode abgelaufen
			Registered, //regulär registriert - Key und Username sind korrekt
			InvalidKey, //Ungültiger Key
		}
		/// <summary>
		/// Register returns false without touching the registry while this is empty.
		/// </summary>
		private string productname; //Produktname z.B. gallerex Management Center
		private string majorversion; //Hauptversion z.B. 1.8      nicht veränderbar
		private string username; //Benutzername
		private string licensekey; //Lizenzschlüssel
		/// <summary>
		/// Only the constructor sets it, and only on the InTestPeriod path; otherwise it stays 0.
		/// </summary>
		private int daysRemaining; //tage verbleiben
		private int testPeriod; //Tester Periode
		private States state; //Zustand


		public string Productname
		{
			get
			{
				return this.productname;
			}
			set
			{
				this.productname=value;
			}
		}

		public string Majorversion
		{
			get
			{
				return this.majorversion;
			}
			set
			{
				this.majorversion=value;
			}
		}

		public string Username
		{
			get
			{
				return this.username;
			}
			set
			{
				this.username=value;
			}
		}

		public string Licensekey
		{
			get
			{
				return this.licensekey;
			}
			set
			{
				this.licensekey=value;
			}
		}

		public int DaysRemaining
		{
			get
			{
				return this.daysRemaining;
			}
		}

		public int TestPeriod
		{
			get
			{
				return this.testPeriod;
			}
			set
			{
				this.testPeriod=value;
			}
		}

		public States State
		{
			get
			{
				return this.state;
			}
			set
			{
				this.state=value;
			}
		}

		/// <summary>
		/// The three inputs are concatenated before encryption, so "ab","c" and "a","bc" give the
		/// same key; callers compare the result case-insensitively.
		/// </summary>
		public static String GetRequiredKey(String username,String productname,String majorversion)
		{
			String requiredKey=MD5.GetKey(MD5.GetMD5FromString(Crypt.Encrypt(username+productname+majorversion)));
			return requiredKey;
		}

		public static String GetProductKey(String productname)
		{
			//lese den Key des Produkts aus der Registry
			String productkey="SOFTWARE\\Classes\\";
			// Nothing is read here. The method only builds the path string, and it stops at the
			// product segment, without the major-version subkey that Register and the constructor
			// open.
			productkey+=MD5.GetMD5FromString(Crypt.Encrypt(productname));
			return productkey;
		}

		/// <summary>
		/// Diese Methode prüft ob der angegebene Key für Username und Produktnamen und MajorVersion korrekt ist
		/// </summary>
		/// <param name="username"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public bool Register(String username,String key)
		{
			if(productname=="")
				return (false);
			// The name is stored before the check, so it stays set even when the key is rejected
			// and the state becomes InvalidKey.
			this.username=username;
			//Eingabe prüfen
			if(String.Compare(GetRequiredKey(this.username,this.Productname,this.Majorversion),key,true)!=0)
			{
				//Falsch, eingegebener Key ist nicht korrekt
				state=States.InvalidKey;
				return (false);
			}
			//Richtig, Registrierung eintragen
			state=States.Registered;
			// Name and key go under the same value names the constructor reads, so the next
			// construction finds them and reaches Registered.
			this.licensekey=key;
			RegistryKey productkey;
			String registryKey="SOFTWARE\\Classes\\"+MD5.GetMD5FromString(Crypt.Encrypt(productname))+"\\"+MD5.GetMD5FromString(Crypt.Encrypt(majorversion));
			// Opened writable under HKEY_LOCAL_MACHINE, so the process needs write access there.
			productkey=Registry.LocalMachine.OpenSubKey(registryKey,true);
			productkey.SetValue(MD5.GetMD5FromString(Crypt.Encrypt("name")),Crypt.Encrypt(this.username));
			productkey.SetValue(MD5.GetMD5FromString(Crypt.Encrypt("key")),Crypt.Encrypt(licensekey));
			return(true);
		}

        /// <summary>
        /// Konstruktor, prüfen ob eingetragene Lizenz korrekt ist
        /// </summary>
        /// <param name="productname"></param>
        /// <param name="majorversion"></param>
		public Manager(String productname,String majorversion,String minorversion)
		{
			RegistryKey registrykey;
			this.productname=productname;
			this.majorversion=majorversion;
			// Unknown is only the starting state; every path below replaces it before returning,
			// unless a call throws.
			state=States.Unknown;
			//lese den Key des Produkts aus der Registry
			String registryKey="SOFTWARE\\Classes\\"+MD5.GetMD5FromString(Crypt.Encrypt(productname))+"\\"+MD5.GetMD5FromString(Crypt.Encrypt(majorversion));
			registrykey=Registry.LocalMachine.OpenSubKey(registryKey,true);
			//fehler bei installation, schlüssel fehlt
			if(registrykey==null)
			{
				state=States.InstallationError;
				return;
			}
			//lies registryeinträge
			String instdate=Crypt.Decrypt(registrykey.GetValue(MD5.GetMD5FromString(Crypt.Encrypt("installdate")),"").ToString());
			// A missing value is read with the default "" and ends construction with
			// InstallationError at the first gap.
			if(instdate=="")
			{				
				state=States.InstallationError;
				return;
			}
			String testperiod=Crypt.Decrypt(registrykey.GetValue(MD5.GetMD5FromString(Crypt.Encrypt("testperiod")),"").ToString());
			if(testperiod=="")
			{			
				state=States.InstallationError;
				return;
			}
			// Convert.ToInt32 throws a FormatException if the decrypted text is not a number.
			TestPeriod=Convert.ToInt32(testperiod);
			String nMinorVersion=Crypt.Decrypt(registrykey.GetValue(MD5.GetMD5FromString(Crypt.Encrypt("minorversion")),"").ToString());
			if(nMinorVersion=="")
			{				
				state=States.InstallationError;
				return;
			}
			//lese Lizenzdatei aus dem Anwendungsdaten-Verzeichnis und prüfe ob alle Werte in der Registry korrekt sind
			String licensepath=System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
			licensepath+="\\gallerex";
			//prüfen ob gallerex-Verzeichnis vorhanden ist
			if(!Directory.Exists(licensepath))
			{				
				state=States.InstallationError;
				return;
			}
			// Only product name and major version form the name, e.g. "X" and "1.8" give
			// "XV1.8.license".
			String filename=licensepath+"\\"+productname+"V"+majorversion+".license";
			//Nebenversion nicht prüfen, die kann immer geändert werden
			if(!File.Exists(filename))
			{				
				state=States.InstallationError;
				return;
			}
			// Each line of the file must equal the encrypted form of one of three values,
			// otherwise InstallationError. Order and repetition don't matter, and an empty file
			// passes. The third comparison uses the minorversion argument, while the registry
			// value in nMinorVersion is checked only for presence.
			StreamReader sr=File.OpenText(filename);
			String line;
			while((line=sr.ReadLine())!=null)
			{
				if(line!=Crypt.Encrypt(instdate) && line!=Crypt.Encrypt(testperiod) && line!=Crypt.Encrypt(minorversion))
				{
					//Wert nicht vorhanden
					sr.Close();
					state=States.InstallationError;
					return;				 
				}
			}
			sr.Close();
			//vorhandenen Namen prüfen
			String username=Crypt.Decrypt(registrykey.GetValue(MD5.GetMD5FromString(Crypt.Encrypt("name")),"").ToString());
			//vorhandenen Key prüfen
			String licensekey=Crypt.Decrypt(registrykey.GetValue(MD5.GetMD5FromString(Crypt.Encrypt("key")),"").ToString());
			// A stored name or key decides the outcome. Once either is present, the test period is
			// not looked at, and a mismatch yields InvalidKey even if the trial would still run.
			if(username!="" || licensekey!="")
			{
				this.username=username;
				this.licensekey=licensekey;
				//prüfe key
				if(String.Compare(GetRequiredKey(this.username,this.Productname,this.Majorversion),licensekey,true)==0)
				{
					//Key OK, Registriert
					state=States.Registered;
					return;
				}
				else
				{
					//Key falsch, ungültige Registrierung, Testperiode abgelaufen -> Ende
					this.State=States.InvalidKey;
					return;
				}
			}
			//Testperiode ermitteln
			long lInstDate=System.Convert.ToInt64(instdate);
			long lnow=System.DateTime.Now.Ticks;
			TimeSpan diffdates;
			// With a period of 30, 40 elapsed days give Expired. On day 30 exactly, 30>30 fails,
			// so the state is InTestPeriod with 0 days left. After 10 days, 20 remain.
			diffdates=(new DateTime(lnow)-new DateTime(lInstDate));
			//prüfen wieviel Tage seit der Installation vergangen sind
			if(diffdates.Days>TestPeriod)
			{
				//Testperiode abgelaufen
				state=States.Expired;
				return;
			}
			//noch Tage verbleibend
			daysRemaining=testPeriod-diffdates.Days;
			state=States.InTestPeriod;
			return;
		}
    }
}
