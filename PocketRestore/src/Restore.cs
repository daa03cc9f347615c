/*
 * Copies files chosen on the desktop back to a device over RAPI. The caller passes a table that
 * maps each desktop path to its device path, plus a destination root that is put in front of every
 * device path. DoRestore checks that the root exists, then handles each entry in turn and asks the
 * user before replacing an existing file. copy creates any missing device folders and then copies
 * the file, reporting progress and errors through the optional delegates.
 */
using System;
using OpenNETCF.Desktop.Communication;
using System.Windows.Forms;
using TextBuilder = PocketBackup.TextBuilder;

namespace PocketRestore
{
	public class Restore
	{
		public delegate	void	OnRestoreDoneDelegate();
		public delegate void	OnBeforeCopyDelegate(string file, long size);
		public delegate	void	OnAfterCopyDelegate(string file);
		public delegate void	OnCopyErrorDelegate(string file, Exception ex);

		public OnBeforeCopyDelegate	onBeforeCopy = null;
		public OnAfterCopyDelegate	onAfterCopy = null;
		public OnCopyErrorDelegate	onCopyError = null;
		public OnRestoreDoneDelegate	onRestoreDone = null;

		/// <summary>
		/// This starts as the caller's choice, but DoRestore can switch it on partway through the
		/// loop, after which later files are replaced without asking.
		/// </summary>
		private bool					overwrite;
		private string					destPath;
		private RAPI					rapi;
		private PocketBackup.DeviceConfig		deviceConfig;
		private System.Collections.Hashtable	files;

		public Restore(RAPI rapi, PocketBackup.DeviceConfig deviceConfig, System.Collections.Hashtable files, bool overwrite, string destPath) 
		{
			this.rapi = rapi;
			this.deviceConfig = deviceConfig;
			this.files = files;
			this.overwrite = overwrite;
			this.destPath = destPath;
		}

		public	void	DoRestore()
		{
			// The destination root must already exist on the device; if it doesn't, nothing is
			// copied and the exception names destPath.
			if(!rapi.DeviceFileExists(this.destPath) ) {
				throw (new System.Exception(String.Format(TextBuilder.GetText("{2975D780-6432-4ae2-9305-1BE87D2234F3}"), destPath)));
			}
			foreach(string srcFile in this.files.Keys) {
				string destFile = this.files[srcFile].ToString();
				if (destPath != "") {
					// The root is prefixed as it stands, with no separator added.
					destFile = this.destPath + destFile;
				}

				bool exists = rapi.DeviceFileExists(destFile);
				// There are two prompts, both defaulting to No. A Yes to the first copies this
				// file; a Yes to the second switches overwrite on for every later file.
				if (exists && !overwrite) {
					string message = String.Format(TextBuilder.GetText("{4B2528AF-51AA-495e-9391-18FF34F18957}"), destFile);
					DialogResult res = MessageBox.Show(message, "PocketRestore", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
					message = TextBuilder.GetText("{83C1410E-2F3E-427e-BF8C-94CFE8A4A8E9}");
					DialogResult res2 = MessageBox.Show(message, "PocketRestore", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
					if (res2 == DialogResult.Yes) this.overwrite = true;
					if (res == DialogResult.Yes) copy(srcFile, destFile, rapi);
				} else {
					copy(srcFile, destFile, rapi);
				}
			}
			// This still fires when single copies failed, because copy reports those failures
			// through onCopyError instead of throwing.
			if(this.onRestoreDone!=null) {
				this.onRestoreDone();
			}
		}

		private void copy(string source, string destination, RAPI rapi) 
		{
			// Each missing folder is created in turn, e.g. "\My Documents\sub" checks "\", then
			// "\My Documents", then "\My Documents\sub".
			string destDir = System.IO.Path.GetDirectoryName(destination);
			char[] dirSep = {'\\'};
			string[] dirs = destDir.Split(dirSep);
			string tmp = "\\";
			foreach (string dir in dirs) {
				if (!tmp.EndsWith("\\")) tmp = tmp + "\\";
				tmp = tmp + dir;
				if (!rapi.DeviceFileExists(tmp)) rapi.CreateDeviceDirectory(tmp);
			}

			// Only errors raised from here are caught, so the loop goes on; errors while creating
			// folders above leave DoRestore.
			try {
				System.IO.FileInfo f = new System.IO.FileInfo(source);
				if(this.onBeforeCopy != null) {
					onBeforeCopy(destination, f.Length);
				}
				// The true argument replaces a device file that already exists.
				rapi.CopyFileToDevice(source, destination, true);
				if(this.onAfterCopy != null) {
					onAfterCopy(destination);
				}
			} catch(Exception ex) {
				if(onCopyError != null) {
					onCopyError(destination, ex);
				}
			}
		}
	}
}
