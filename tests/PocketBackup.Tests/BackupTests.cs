/*
 * These tests run the backup and config tools against a simulated device and then check the copied
 * files, the config file and the XML log that each run leaves under the device's backup folder.
 * Every test builds a fresh Device, so no test sees another's files or counters. Logs are read
 * with XPath, and their saved file names are compared as sorted lists.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace PocketBackup.Tests
{
	public class BackupTests
	{
		/// <summary>
		/// The log file sits directly in the backup folder, next to the "Full Backups" and
		/// "Differential Backups" folders, so only its file name is passed.
		/// </summary>
		static XmlDocument Log(Device device, string name)
		{
			XmlDocument log = new XmlDocument();
			log.Load(Path.Combine(device.Backups, name));
			return log;
		}

		static string[] Saved(XmlDocument log)
		{
			// Sorting makes the comparison independent of the order in which the log lists folders
			// and files.
			return log.SelectNodes("//pocketbackup/saved/folder/files/file/devicefilename").Cast<XmlNode>().Select(n => n.InnerText).OrderBy(s => s).ToArray();
		}

		[Fact]
		public void FullBackupCopiesEveryFileWithItsTimeAndLogsIt()
		{
			Device device = new Device();
			// The time is set before the backup, so the assertion on the copy can tell a preserved
			// write time from the copy's own write time.
			File.SetLastWriteTime(Path.Combine(device.Root, "My Documents", "sub", "b.txt"), new DateTime(2020, 1, 2, 3, 4, 5));
			// A folder named with a leading dot is Hidden.
			device.Write(".hidden/h.txt", "hotel");
			device.BackUp();

			// The first run of the day gets the counter 01, both in the folder name and in the log
			// name "Full <Today>.#01.backup".
			string dest = Path.Combine(device.Backups, "Full Backups", Device.Today + ".01");
			string copy = Path.Combine(dest, "My Documents", "sub", "b.txt");
			Assert.Equal("bravo", File.ReadAllText(copy));
			Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), File.GetLastWriteTime(copy));
			XmlDocument log = Log(device, "Full " + Device.Today + ".#01.backup");
			// The default config backs up everything, so the hidden folder and the Windows folder
			// are both in the log.
			Assert.Equal(new[] { @"\.hidden\h.txt", @"\My Documents\a.txt", @"\My Documents\sub\b.txt", @"\Windows\w.dll" }, Saved(log));
			Assert.Contains(log.SelectNodes("//pocketbackup/saved/folder/@name").Cast<XmlNode>(), n => n.InnerText == @"\My Documents\sub\");

			// A second run on the same day moves the counter to 02, for both the folder and the
			// log.
			device.Run("PocketBackup");
			Assert.True(File.Exists(Path.Combine(device.Backups, "Full Backups", Device.Today + ".02", "Windows", "w.dll")));
			Assert.True(File.Exists(Path.Combine(device.Backups, "Full " + Device.Today + ".#02.backup")));
		}

		[Fact]
		public void DifferentialBackupCopiesOnlyWhatChanged()
		{
			Device device = new Device();
			device.Run("PocketBackupConfig");
			// The text replacement only works if the default config writes exactly
			// "<backuptype>Full<".
			File.WriteAllText(device.ConfigFile, File.ReadAllText(device.ConfigFile).Replace("<backuptype>Full<", "<backuptype>Differential<"));
			device.Run("PocketBackup");
			// The first differential run has no earlier copy, so it writes a complete copy into
			// the "Full" folder.
			Assert.True(File.Exists(Path.Combine(device.Backups, "Differential Backups", "Full", "Windows", "w.dll")));

			device.Write(@"My Documents/a.txt", "alpha 2");
			device.Write(@"My Documents/c.txt", "charlie");
			// With a.txt changed and c.txt new, only those two files go into "Differential". The
			// other two, sub\b.txt and w.dll, are counted as skipped, which gives filesSkipped =
			// 2.
			device.Run("PocketBackup");

			string part = Path.Combine(device.Backups, "Differential Backups", "Differential");
			Assert.Equal(new[] { Path.Combine(part, "My Documents", "a.txt"), Path.Combine(part, "My Documents", "c.txt") }, Directory.GetFiles(part, "*", SearchOption.AllDirectories).OrderBy(f => f));
			Assert.Equal("alpha 2", File.ReadAllText(Path.Combine(part, "My Documents", "a.txt")));
			XmlDocument log = Log(device, "Differential " + Device.Today + ".#02.backup");
			Assert.Equal(new[] { @"\My Documents\a.txt", @"\My Documents\c.txt" }, Saved(log));
			Assert.Equal("2", log.SelectSingleNode("//summary/filesSkipped").InnerText);
		}

		[Fact]
		public void EditedConfigSurvivesSaveAndLimitsTheBackupToItsIncludes()
		{
			Device device = new Device();
			device.Run("PocketBackupConfig");
			File.WriteAllText(device.ConfigFile, "<?xml version=\"1.0\"?>\n<pocketbackup>\n  <options>\n    <backuptype>Differential</backuptype>\n"
				+ "    <backuponeverysync>True</backuponeverysync>\n    <movetoarchive>True</movetoarchive>\n    <allfiles>False</allfiles>\n"
				+ "    <keep>5</keep>\n    <auto>True</auto>\n    <backupBasePath></backupBasePath>\n"
				+ "    <includes>\n      <directory>\\My Documents</directory>\n    </includes>\n"
				+ "    <excludes>\n      <directory>\\My Documents\\sub</directory>\n    </excludes>\n  </options>\n</pocketbackup>\n");

			// The tool's output names the config file, and its re-save must keep every option that
			// was edited by hand.
			Assert.Contains("PPC1.config", device.Run("PocketBackupConfig"));
			XmlDocument config = new XmlDocument();
			config.Load(device.ConfigFile);
			Assert.Equal("Differential", config.SelectSingleNode("//options/backuptype").InnerText);
			Assert.Equal("False", config.SelectSingleNode("//options/allfiles").InnerText);
			Assert.Equal(@"\My Documents", config.SelectSingleNode("//options/includes/directory").InnerText);
			Assert.Equal(@"\My Documents\sub", config.SelectSingleNode("//options/excludes/directory").InnerText);
			DeviceConfig read = new DeviceConfig(Device.Name);
			read.ConfigFile = device.ConfigFile;
			read.Read();
			// Read puts the include directory and the exclude directory into the same Dirs list.
			Assert.Equal(new[] { @"\My Documents", @"\My Documents\sub" }, read.Dirs.Values.Cast<string>().OrderBy(s => s));

			device.Run("PocketBackup");
			string full = Path.Combine(device.Backups, "Differential Backups", "Full");
			// Only a.txt is copied: Windows isn't included and sub is excluded.
			Assert.Equal(new[] { Path.Combine(full, "My Documents", "a.txt") }, Directory.GetFiles(full, "*", SearchOption.AllDirectories));
		}

		[Fact]
		public void LogPutsEachListsFilesInFoldersAlsoInALaterLog()
		{
			Device device = new Device();
			RapiFileInfomation file = new RapiFileInfomation();
			file.DirectoryName = @"\My Documents\";
			file.FileName = "a.txt";
			System.Collections.SortedList list = new System.Collections.SortedList();
			list.Add(Path.Combine(device.Home, "a.txt"), file);
			// A second log is created after Close, so the folder grouping has to work again in a
			// later log and not only in the first one.
			for (int i = 1; i <= 2; i++)
			{
				string name = Path.Combine(device.Home, i + ".backup");
				Logfile.Create(new DeviceConfig(Device.Name), name);
				Logfile.Write(list, "saved");
				Logfile.Write(list, "errors");
				Logfile.Close();
				XmlDocument log = new XmlDocument();
				log.Load(name);
				Assert.Equal(@"\My Documents\a.txt", log.SelectSingleNode("//saved/folder/files/file/devicefilename").InnerText);
				Assert.Equal(@"\My Documents\a.txt", log.SelectSingleNode("//errors/folder/files/file/devicefilename").InnerText);
			}
		}

		[Fact]
		public void ConfigToolWritesDefaultThenResavesAndReplacesAnUnreadableOne()
		{
			Device device = new Device();
			device.Run("PocketBackupConfig");
			string written = File.ReadAllText(device.ConfigFile);
			Assert.Contains("<backuptype>Full</backuptype>", written);
			// On its first run the tool writes a default config without an includes element.
			Assert.DoesNotContain("<includes>", written);

			device.Run("PocketBackupConfig");
			// On its second run the tool reads that config back and re-saves it with the root "\"
			// as its only include.
			Assert.Contains(@"<includes><directory>\</directory></includes>", File.ReadAllText(device.ConfigFile));

			// "Weekly" isn't a backup type the tool reads, so it reports the file as unreadable
			// and writes the default config over it.
			File.WriteAllText(device.ConfigFile, "<pocketbackup><options><backuptype>Weekly</backuptype></options></pocketbackup>");
			Assert.Contains("Can't read configfile for device PPC1", device.Run("PocketBackupConfig"));
			Assert.Contains("<backuptype>Full</backuptype>", File.ReadAllText(device.ConfigFile));
		}

		[Fact]
		public void BackupStopsWithItsMessageWithoutDeviceNameOrConfig()
		{
			Device device = new Device();
			Assert.Contains("Can't connect with WinCE device", device.Run("PocketBackup", root: device.Root + "-missing"));
			Assert.Contains("couldn't get the name", device.Run("PocketBackup", name: ""));
			Assert.Contains("hasn't been configured for device PPC1", device.Run("PocketBackup"));
			// None of the three early stops creates a backup folder.
			Assert.False(Directory.Exists(Path.Combine(device.Backups, "Full Backups")));
			// The config tool it started writes the default config.
			for (int i = 0; i < 100 && !File.Exists(device.ConfigFile); i++)
			{
				// The config file is polled for at most 100 × 100 ms, which is 10 s.
				System.Threading.Thread.Sleep(100);
			}
			Assert.True(File.Exists(device.ConfigFile));
		}
	}
}
