using System;
using System.IO;
using System.Threading;
using OpenNETCF.Desktop.Communication;

namespace PocketBackup
{
	/// <summary>
	/// Start of PocketBackup: backs up the connected device as its config says and writes the log
	/// that PocketRestore lists.
	/// </summary>
	public class Program
	{
		[STAThread]
		static int Main()
		{
			// Pins culture to en-US, as PocketRestore does, so the config's dates read back alike.
			Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US",true);
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US",true);

			RAPI rapi = new RAPI();
			string devicename = ConnectDevice(rapi);
			if (devicename==string.Empty)
			{
				return 1;
			}

			DeviceConfig deviceConfig = new DeviceConfig(devicename);
			// Without a device config the configuration tool is launched and this program exits.
			if (!deviceConfig.Exists())
			{
				Console.WriteLine(TextBuilder.GetText("{D96E0A47-D0E5-4346-A878-4B37456F95E1}"), devicename);
				System.Diagnostics.Process.Start(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PocketBackupConfig.exe"));
				return 1;
			}
			try
			{
				deviceConfig.Read();
			}
			catch (Exception ex)
			{
				Console.WriteLine(TextBuilder.GetText("{ED7BFC79-412C-42fc-B1D7-A3DC3F18853B}"), devicename, ex.Message);
				return 1;
			}

			Backup backup = new Backup(rapi, deviceConfig);
			backup.onBeforeCopy = new Backup.OnBeforeCopyDelegate(onBeforeCopy);
			backup.onAfterCopy = new Backup.OnAfterCopyDelegate(onAfterCopy);
			backup.onCopyError = new Backup.OnCopyErrorDelegate(onCopyError);
			backup.SetBackupDestinationPath();
			backup.RapiBackup();

			Logfile.Create(deviceConfig, Logfile.LogfileName(deviceConfig));
			Logfile.Write(backup.HtFilesBackuped, "saved");
			Logfile.WriteSummary(deviceConfig.BackupDestinationPath, backup.NumberOfFilesBackuped.ToString(), backup.NumberOfFilesSkipped.ToString(), backup.NumberOfErrors.ToString());
			Logfile.Close();

			Console.WriteLine("{0}: {1} saved, {2} skipped, {3} errors", deviceConfig.BackupDestinationPath, backup.NumberOfFilesBackuped, backup.NumberOfFilesSkipped, backup.NumberOfErrors);
			return 0;
		}

		/// <summary>
		/// Connects in the background with up to 3 s to wait, as PocketRestore does, and returns the
		/// device's name; an empty name, with its message, where there is no connection or no name.
		/// </summary>
		public static string ConnectDevice(RAPI rapi)
		{
			Thread tRapiConnector = new Thread(new ThreadStart(delegate { rapi.Connect(true); }));
			tRapiConnector.IsBackground = true;
			tRapiConnector.Start();
			tRapiConnector.Join(3000);
			if (!rapi.Connected)
			{
				Console.WriteLine(TextBuilder.GetText("{70557AE0-9E83-47f4-8A8D-B7883D316A77}")); //Can't connect with WinCE device.\n\nIs device connected?
				return string.Empty;
			}
			string devicename = MyRapi.GetDevicename(rapi);
			if (devicename==string.Empty)
			{
				Console.WriteLine(TextBuilder.GetText("{55078EF1-FBDB-43e8-AB22-CBC49B52EC83}"));
			}
			return devicename;
		}

		private static void onBeforeCopy(RapiFileInfomation fi, string destPath)
		{
			Console.WriteLine("{0} -> {1}", fi.FullFileName, destPath);
		}

		private static void onAfterCopy(RapiFileInfomation fi)
		{
			Console.WriteLine("{0} bytes", fi.FileSize);
		}

		private static void onCopyError(Exception ex)
		{
			Console.WriteLine(ex.Message);
		}
	}
}
