using System;
using System.Threading;
using OpenNETCF.Desktop.Communication;
using PocketBackup;

namespace PocketBackupConfig
{
	/// <summary>
	/// Start of PocketBackupConfig: writes the connected device's config file, the default one where
	/// there is none or it can't be read, else the one read, saved again. Its options are edited in
	/// that XML file.
	/// </summary>
	public class Program
	{
		[STAThread]
		static int Main()
		{
			Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US",true);
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US",true);

			string devicename = PocketBackup.Program.ConnectDevice(new RAPI());
			if (devicename==string.Empty)
			{
				return 1;
			}

			DeviceConfig deviceConfig = new DeviceConfig(devicename);
			if (deviceConfig.Exists())
			{
				try
				{
					deviceConfig.Read();
					deviceConfig.Save();
					Console.WriteLine(deviceConfig.ConfigFile);
					return 0;
				}
				catch (Exception ex)
				{
					Console.WriteLine(TextBuilder.GetText("{ED7BFC79-412C-42fc-B1D7-A3DC3F18853B}"), devicename, ex.Message);
				}
			}
			deviceConfig.CreateDefault();
			Console.WriteLine(deviceConfig.ConfigFile);
			return 0;
		}
	}
}
