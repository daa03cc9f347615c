using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketBackup.Tests
{
	/// <summary>
	/// A stand-in device folder and a desktop home of its own, with the programs run against them.
	/// </summary>
	public class Device
	{
		public const string Name = "PPC1";
		public readonly string Root;
		public readonly string Home;

		public Device()
		{
			string dir = Path.Combine(Path.GetTempPath(), "pbtest-" + Guid.NewGuid().ToString("N"));
			Root = Path.Combine(dir, "device");
			Home = Path.Combine(dir, "home");
			Directory.CreateDirectory(Home);
			Write(@"My Documents/a.txt", "alpha");
			Write(@"My Documents/sub/b.txt", "bravo");
			Write(@"Windows/w.dll", "whiskey");
		}

		public string Write(string devicePath, string text)
		{
			string file = Path.Combine(Root, devicePath);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, text);
			return file;
		}

		/// <summary>The folder of this device's backups, logs and config.</summary>
		public string Backups
		{
			get { return Path.Combine(Home, "PocketBackup", Name); }
		}

		public string ConfigFile
		{
			get { return Path.Combine(Backups, Name + ".config"); }
		}

		public static string Today
		{
			get { return DateTime.Now.ToString("MM.dd.yyyy"); }
		}

		/// <summary>Runs one of the programs against this device; returns what it printed.</summary>
		public string Run(string program, string root = null, string name = Name)
		{
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(bin, program + ".exe"));
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.EnvironmentVariables["HOME"] = Home;
			psi.EnvironmentVariables["RAPI_DEVICE_ROOT"] = root ?? Root;
			psi.EnvironmentVariables["RAPI_DEVICE_NAME"] = name;
			using (Process p = Process.Start(psi))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}

		/// <summary>Writes the default config and backs the device up once.</summary>
		public void BackUp()
		{
			Run("PocketBackupConfig");
			Run("PocketBackup");
		}

		/// <summary>Points this process's RAPI at the device, as the programs' environment does.</summary>
		public OpenNETCF.Desktop.Communication.RAPI Connect()
		{
			Environment.SetEnvironmentVariable("RAPI_DEVICE_ROOT", Root);
			OpenNETCF.Desktop.Communication.RAPI rapi = new OpenNETCF.Desktop.Communication.RAPI();
			rapi.Connect(true);
			return rapi;
		}
	}
}
