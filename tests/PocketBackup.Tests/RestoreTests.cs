using System;
using System.Collections;
using System.IO;
using System.Xml;
using PocketRestore;
using Xunit;

namespace PocketBackup.Tests
{
	public class RestoreTests
	{
		/// <summary>The files of one logged folder, desktop name to device name, as step 1 picks them.</summary>
		static Hashtable Pick(Device device, string folder)
		{
			XmlDocument log = new XmlDocument();
			log.Load(Path.Combine(device.Backups, "Full " + Device.Today + ".#01.backup"));
			Hashtable files = new Hashtable();
			// Selects the file entries under the saved folder whose name attribute matches the
			// device folder exactly, trailing backslash included.
			foreach (XmlNode n in log.SelectNodes("//pocketbackup/saved/folder[@name='" + folder + "']/files/file"))
			{
				files.Add(n.SelectSingleNode("desktopfilename").InnerText, n.SelectSingleNode("devicefilename").InnerText);
			}
			return files;
		}

		[Fact]
		public void RestoreCopiesFilesPickedFromTheLogBackToTheDevice()
		{
			Device device = new Device();
			device.BackUp();
			Hashtable files = Pick(device, @"\My Documents\sub\");
			// w.dll is taken from the backup's own folder tree, Full Backups\<date>.01\Windows,
			// and added next to the files picked from the log.
			files.Add(Path.Combine(device.Backups, "Full Backups", Device.Today + ".01", "Windows", "w.dll"), @"\Windows\w.dll");
			Directory.Delete(Path.Combine(device.Root, "My Documents"), true);
			// Deleting My Documents and changing w.dll means the asserts only pass if Restore
			// recreates the folder tree and replaces the changed file.
			File.WriteAllText(Path.Combine(device.Root, "Windows", "w.dll"), "changed");

			bool done = false;
			Restore restore = new Restore(device.Connect(), new DeviceConfig(Device.Name), files, true, "");
			restore.onRestoreDone = delegate { done = true; };
			restore.DoRestore();

			Assert.True(done);
			Assert.Equal("bravo", File.ReadAllText(Path.Combine(device.Root, "My Documents", "sub", "b.txt")));
			Assert.Equal("whiskey", File.ReadAllText(Path.Combine(device.Root, "Windows", "w.dll")));
		}

		[Fact]
		public void RestoreToAnotherFolderKeepsDevicePathsAndReportsFailedCopies()
		{
			Device device = new Device();
			string source = device.Write("desktop.txt", "delta");
			Directory.CreateDirectory(Path.Combine(device.Root, "Restored"));
			Hashtable files = new Hashtable();
			files.Add(source, @"\My Documents\new\d.txt");
			// This desktop file does not exist, so its copy fails. onCopyError receives its device
			// path with \Restored in front.
			files.Add(source + "-missing", @"\My Documents\e.txt");
			string failed = null;

			Restore restore = new Restore(device.Connect(), new DeviceConfig(Device.Name), files, true, @"\Restored");
			restore.onCopyError = delegate(string file, Exception ex) { failed = file; };
			restore.DoRestore();

			Assert.Equal("delta", File.ReadAllText(Path.Combine(device.Root, "Restored", "My Documents", "new", "d.txt")));
			Assert.Equal(@"\Restored\My Documents\e.txt", failed);
			Assert.False(File.Exists(Path.Combine(device.Root, "Restored", "My Documents", "e.txt")));
		}

		[Fact]
		public void RestoreStopsBeforeAnyCopyWhenTheDestinationIsMissing()
		{
			Device device = new Device();
			Hashtable files = new Hashtable();
			files.Add(device.Write("desktop.txt", "delta"), @"\x.txt");
			Restore restore = new Restore(device.Connect(), new DeviceConfig(Device.Name), files, true, @"\Nowhere");

			// The destination folder is missing on the device, so DoRestore throws a message
			// naming it. Nothing is copied and the folder is not created.
			Exception ex = Assert.ThrowsAny<Exception>(() => restore.DoRestore());
			Assert.Contains(@"\Nowhere", ex.Message);
			Assert.False(Directory.Exists(Path.Combine(device.Root, "Nowhere")));
		}
	}
}
