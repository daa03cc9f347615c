// Stand-in for OpenNETCF.Desktop.Communication.RAPI, FileList, FileInformation and FileAttribute:
// no ActiveSync device can be reached here, so the device's file system is a local folder, named
// by the environment variable RAPI_DEVICE_ROOT, that stands for the device's root "\".
using System;
using System.Collections.Generic;
using System.IO;

namespace OpenNETCF.Desktop.Communication
{
	public class FileAttribute
	{
		public const int Directory = 16;
	}

	public class FileInformation
	{
		public string FileName;
		public int FileAttributes;
		public long FileSize;
		public DateTime CreateTime;
		public DateTime LastAccessTime;
		public DateTime LastWriteTime;
	}

	public class FileList : List<FileInformation>
	{
	}

	public class RAPI
	{
		private bool connected;

		public bool Connected
		{
			get { return connected; }
		}

		public void Connect(bool wait)
		{
			string root = Environment.GetEnvironmentVariable("RAPI_DEVICE_ROOT");
			connected = root != null && Directory.Exists(root);
		}

		/// <summary>
		/// Maps a device path ("\My Documents\a.txt", "\\Windows\", "\/My Documents", "") onto the
		/// device folder.
		/// </summary>
		private static string DevicePath(string devicePath)
		{
			string path = Environment.GetEnvironmentVariable("RAPI_DEVICE_ROOT");
			foreach (string part in devicePath.Split('\\', '/'))
			{
				if (part != "")
				{
					path = Path.Combine(path, part);
				}
			}
			return path;
		}

		/// <summary>
		/// Lists the entries of a folder that fit the pattern in its last part ("\My Documents\*.*");
		/// null where the folder does not exist.
		/// </summary>
		public FileList EnumFiles(string fileName)
		{
			int cut = Math.Max(fileName.LastIndexOf('\\'), fileName.LastIndexOf('/'));
			string dir = DevicePath(fileName.Substring(0, cut + 1));
			string pattern = fileName.Substring(cut + 1);
			if (!Directory.Exists(dir))
			{
				return null;
			}
			FileList list = new FileList();
			foreach (string entry in Directory.GetFileSystemEntries(dir, pattern == "*.*" ? "*" : pattern))
			{
				FileSystemInfo info = Directory.Exists(entry) ? (FileSystemInfo)new DirectoryInfo(entry) : new FileInfo(entry);
				FileInformation fi = new FileInformation();
				fi.FileName = info.Name;
				fi.FileAttributes = (int)info.Attributes;
				fi.FileSize = info is FileInfo ? ((FileInfo)info).Length : 0;
				fi.CreateTime = DeviceTime(info.CreationTime);
				fi.LastAccessTime = DeviceTime(info.LastAccessTime);
				fi.LastWriteTime = DeviceTime(info.LastWriteTime);
				list.Add(fi);
			}
			return list;
		}

		/// <summary>
		/// A device's file system keeps its times in whole seconds, which a desktop copy keeps exactly.
		/// </summary>
		private static DateTime DeviceTime(DateTime time)
		{
			return time.AddTicks(-(time.Ticks % TimeSpan.TicksPerSecond));
		}

		public void CopyFileFromDevice(string localFileName, string deviceFileName, bool overwrite)
		{
			File.Copy(DevicePath(deviceFileName), localFileName, overwrite);
		}

		public void CopyFileToDevice(string localFileName, string deviceFileName, bool overwrite)
		{
			File.Copy(localFileName, DevicePath(deviceFileName), overwrite);
		}

		public bool DeviceFileExists(string remoteFileName)
		{
			string path = DevicePath(remoteFileName);
			return File.Exists(path) || Directory.Exists(path);
		}

		public void CreateDeviceDirectory(string path)
		{
			Directory.CreateDirectory(DevicePath(path));
		}
	}
}
