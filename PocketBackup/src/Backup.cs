using System;
using OpenNETCF.Desktop.Communication;
using System.IO;
using System.Collections;
using System.Xml;


namespace PocketBackup
{
	/// <summary>
	/// Zusammenfassung für Backup.
	/// </summary>
	public class Backup
	{
		#region Delegates
		public delegate void OnAfterCopyDelegate(RapiFileInfomation fi);
		public OnAfterCopyDelegate onAfterCopy;

		public delegate void OnBeforeCopyDelegate(RapiFileInfomation fi, string destPath);
		public OnBeforeCopyDelegate onBeforeCopy;

		public delegate void OnBackupDoneDelegate();
		public OnBackupDoneDelegate onBackupDone;

		public delegate void OnCopyErrorDelegate(Exception ex);
		public OnCopyErrorDelegate onCopyError;

		public delegate void  OnFileFoundDelegate(RapiFileInfomation file);
		public OnFileFoundDelegate onFileFound;

		public delegate void  OnFileSkippedDelegate(RapiFileInfomation fi);
		public OnFileSkippedDelegate onFileSkipped;
		#endregion
		private static int depth=0;

		#region Properties

		private long numberOfFilesFound;
		public long NumberOfFilesFound
		{
			get {return numberOfFilesFound;}
		}

		private long numberOfDirsFound;
		public long NumberOfDirsFound
		{
			get {return numberOfDirsFound;}
		}

		private long totalSizeFound;
		public long TotalSizeFound
		{
			get {return totalSizeFound;}
		}

		private long numberOfFilesBackuped;
		public long NumberOfFilesBackuped
		{
			get {return numberOfFilesBackuped;}
		}

		private long numberOfFilesSkipped;
		public long NumberOfFilesSkipped
		{
			get {return numberOfFilesSkipped;}
		}

		private long totalSizeBackuped;
		public long TotalSizeBackuped
		{
			get {return totalSizeBackuped;}
		}

		private long totalSizeSkipped;
		public long TotalSizeSkipped
		{
			get {return totalSizeSkipped;}
		}

		private long numberOfErrors;
		public long NumberOfErrors
		{
			get {return numberOfErrors;}
		}

		private DeviceConfig deviceConfig;
		public DeviceConfig DeviceConfig
		{
			get {return deviceConfig;}
			set {deviceConfig = value;}
		}

		private RAPI rapi;
		public RAPI Rapi
		{
			get {return rapi;}
			set {rapi = value;}
		}

		private SortedList htFilesBackuped = new SortedList(8192);
		public SortedList HtFilesBackuped
		{
			get {return htFilesBackuped;}
		}

		private SortedList htFilesFound = new SortedList(8192);
		public SortedList HtFilesFound
		{
			get {return htFilesFound;}
		}

		private SortedList htFileErrors = new SortedList(512);
		public SortedList HtFileErrors
		{
			get {return htFileErrors;}
		}

		private SortedList htErrors = new SortedList(128);
		public SortedList HtErrors
		{
			get {return htErrors;}
		}
		

		private SortedList htSkippedFiles = new SortedList(256);
		public SortedList HtSkippedFiles
		{
			get {return htSkippedFiles;}
		}

		#endregion

		public Backup(RAPI rapi, DeviceConfig deviceConfig)
		{
			this.rapi = rapi;
			this.deviceConfig = deviceConfig;
		}

		public void RapiBackup()
		{
			// Directory für die Ergebnisse erstellen
			Directory.CreateDirectory (deviceConfig.BackupDestinationPath);

			// eine global gültige Statusdatei erstellen
			createStatusFile();

			// backup startet in root, wenn alle Daten gesichert werden sollen, ansonsten in den 
			// Includes enthaltenen Verzeichnissen
			if (deviceConfig.AllFiles)
			{
				rapiBackup ("\\");
			}
			else
			{
				foreach (string s in deviceConfig.Includes.Values)
				{
					rapiBackup (s);
				}
			}

			// Backup ist fertig!
			if (onBackupDone != null)
			{
				onBackupDone();
			}
		}

		/// <summary>
		/// Prüft, ob das gewählte Verzeichnis in den Include/Exclude-Listen enthalten ist
		/// </summary>
		private bool backupThisDir (string dir)
		{
			bool backup=false;
			// Paths are lowercased and given a trailing backslash so that "\Windows" and
			// "\windows\" compare equal.
			dir = dir.ToLower();
			if (!dir.EndsWith("\\"))
			{
				dir = dir+"\\";
			}

			// ist das dir in der IncludeList? check welches vor welchem
			foreach (string include in deviceConfig.Includes.Values)
			{
				string includeDir = include.ToLower();
				if (!includeDir.EndsWith("\\"))
				{
					includeDir = includeDir+"\\";
				}
				if (dir == includeDir)
				{
					return true;
				}
			}

			foreach (string include in deviceConfig.Includes.Values)
			{
				string includeDir = include.ToLower();
				if (!includeDir.EndsWith("\\"))
				{
					includeDir = includeDir+"\\";
				}
				// Substring match, not prefix match: an include of "\temp\" also accepts
				// "\data\temp\x\". Excludes are checked after includes, so an exclude always wins.
				int i = dir.IndexOf(includeDir);
				if (i >-1)
				{
					backup = true;
					break;
				}
				else
				{
					backup = false;
				}
			}


			// ist das Dir in der ExcludeList? 
			foreach (string exclude in deviceConfig.Excludes.Values)
			{
				string excludeDir = exclude.ToLower();
				if (!excludeDir.EndsWith("\\"))
				{
					excludeDir = excludeDir+"\\";
				}
				int i = dir.IndexOf(excludeDir);
				if (i >-1)
				{
					backup = false;
					break;
				}
			}
			return backup;

		} // end of BackupThisDir

		private void rapiBackup (string dir)
		{
			if (!dir.EndsWith("\\"))
			{
				dir = dir+"\\";
			}

			// With AllFiles set, no include or exclude filtering applies; the whole tree from the
			// root is copied.
			if (!deviceConfig.AllFiles)
			{
				if (!backupThisDir(dir))  // dieses Dir soll nicht gesichert werden
				{
					return;
				}
			}

			depth++;
			numberOfDirsFound ++;

			try
			{
				FileList fl = rapi.EnumFiles (dir + "*.*");

				if (fl != null)
				{
					foreach (FileInformation fi in fl)
					{
						RapiFileInfomation file = new RapiFileInfomation();
						file.CreateTime = fi.CreateTime;
						file.FileAttributes = fi.FileAttributes;
						file.FileName = fi.FileName;
						file.FileSize = fi.FileSize;
						file.LastAccessTime = fi.LastAccessTime;
						file.LastWriteTime = fi.LastWriteTime;
						file.DirectoryName = dir;

						// A folder may also be hidden, system or read-only.
						if ((file.FileAttributes & FileAttribute.Directory) == FileAttribute.Directory)
						{
							// Subdirectories recurse depth-first before the remaining entries of
							// this directory; each recursive call rechecks the include and exclude
							// lists.
							rapiBackup(dir + fi.FileName);
						}
						else
						{
							// With overlapping include entries the same directory can be walked
							// twice; its files were handled on the first walk.
							if (htFilesFound.ContainsKey (file.FullFileName)) continue;
							htFilesFound.Add (file.FullFileName, file);
							numberOfFilesFound ++;
							// Each file found is processed straight away, so copying runs
							// interleaved with the directory walk rather than after it.
							totalSizeFound += fi.FileSize;
							
							if (onFileFound != null)
							{
								onFileFound (file);
							}
					
							rapiProcessFile(file);
						}


					}
				}
				
			}
			catch(Exception ex)
			{
				numberOfErrors ++;
				// A random key is used because exception messages repeat and SortedList.Add throws
				// on a duplicate key.
				htErrors.Add (Guid.NewGuid().ToString(), ex.Message);

			}
			
			depth--;
		}

		/// <summary>
		/// RAPIProcessFile copies the currentfile to the destinationlocation (desktop).
		/// 
		/// </summary>
		private void rapiProcessFile(RapiFileInfomation currentFile)
		{
			// destPath ist Base-Backup-Dir + wiefern andere Ebenen?
			string destPath = deviceConfig.BackupDestinationPath + currentFile.DirectoryName;
			if (!destPath.EndsWith(@"\"))
			{
				destPath += @"\";
			}

			bool copyThisFile=false;

			switch (this.DeviceConfig.BackupType)
			{
				case DeviceConfig.BackupTypes.Full: // alle Dateien kopieren!
					copyThisFile = true;
					break;

				case DeviceConfig.BackupTypes.Differential:
					if (this.DeviceConfig.FullBackupRequired)
					{
						// alle Files sichern!
						copyThisFile=true;
					}
					else
					{
						// Datei in PathOfFullBackup vorhanden?
						if(File.Exists (DeviceConfig.PathOfFullBackup + currentFile.FullFileName))
						{
							FileInfo fi = new FileInfo(DeviceConfig.PathOfFullBackup + currentFile.FullFileName);
							copyThisFile = isDifferent (fi, currentFile);
							if (!copyThisFile)
							{
								htSkippedFiles.Add (currentFile.FullFileName, currentFile);
								break;
							}
							

						}

						// dann noch DeviceConfig.BackupDestinationPath überprüfen
						if (File.Exists (DeviceConfig.BackupDestinationPath + currentFile.FullFileName))
						{
							FileInfo fi = new FileInfo(DeviceConfig.BackupDestinationPath + currentFile.FullFileName);
							copyThisFile = isDifferent (fi, currentFile);
							if (!copyThisFile)
							{
								// Unlike the first skip there is no break, but copyThisFile is
								// false, so the skip counters below still run.
								htSkippedFiles.Add (currentFile.FullFileName, currentFile);
							}
						}
						else
						{
							copyThisFile = true;
						}
					}

					break;
			}
			

            if (copyThisFile)
			{
				try
				{
					// Erstellt den Pfad in Windows-Formaten, falls er noch nicht da ist!!
					Directory.CreateDirectory (destPath);
					destPath += currentFile.FileName;
					
					// Event onBeforeCopy aufrufen
					onBeforeCopy(currentFile, destPath);

					// Datei kopieren
					rapi.CopyFileFromDevice(destPath, currentFile.FullFileName, true);
					htFilesBackuped.Add (destPath, currentFile);
				
					// ForeignLastWriteTime hinzufügen, um später Files differentiell sichern zu können
					FileInfo fi = new FileInfo (destPath);
					fi.LastWriteTime = currentFile.LastWriteTime;
				
					Console.WriteLine ("Kopiert: '{0}'.",currentFile.FullFileName);
					numberOfFilesBackuped++;
				
					// Zählt die gesicherten Bytes
					totalSizeBackuped += currentFile.FileSize;
				
					// Event onAfterCopy aufrufen
					onAfterCopy(currentFile);
				}
				catch (Exception x)
				{
					numberOfErrors++;
					// Event onCopyError aufrufen
					onCopyError(x);

					// Den Fehler zu den FileInfos packen und Datei in Error-Ablage

					currentFile.ErrorException = x.Message;

					// If the throw came before destPath had the file name appended, it still ends
					// with the separator; the key is the file's destination either way.
					htFileErrors.Add (destPath.EndsWith(@"\") ? destPath + currentFile.FileName : destPath, currentFile);
				}


			}
			else
			{
				numberOfFilesSkipped++;
				totalSizeSkipped += currentFile.FileSize;

				// Event onSkipped aufrufen
				if (onFileSkipped != null)
				{
					onFileSkipped(currentFile);
				}
			}
		}

		// Vergleicht,ob zwei Files unterschiedlich sind - wird für differentielle Backups benutzt
		private bool isDifferent (FileInfo f1, RapiFileInfomation f2)
		{
			// length-check
			if (f1.Length != f2.FileSize)
			{
				return true;
			}

			// time-check
			if (DateTime.Compare(f1.LastWriteTime, f2.LastWriteTime) !=0)
			{
				return true;
			}



			return false;
		} // ende IsDifferent

		public void SetBackupDestinationPath()
		{
			// Example destination for a full backup: base + device + "\" + text + "07.03.2024.01",
			// with the last part raised until the folder does not exist.
			string destPath = this.DeviceConfig.BackupBasePath;
			destPath += this.DeviceConfig.Devicename + @"\";

			switch (this.DeviceConfig.BackupType)
			{
				case DeviceConfig.BackupTypes.Full:
					destPath += TextBuilder.GetText("{67714738-CF42-4644-A0D7-FBE77431CC4F}");
					DeviceConfig.BackupDestinationRootPath = destPath;

					destPath += DateTime.Now.Month.ToString("0#")+ ".";
					destPath += DateTime.Now.Day.ToString("0#")+ ".";
					destPath += DateTime.Now.Year.ToString("0###");
					int i=1;
					destPath += @"." + i.ToString("0#");
					while (Directory.Exists(destPath))
					{
						i++;
						// ChangeExtension replaces only the part after the last dot, so
						// "07.03.2024.01" becomes "07.03.2024.02".
						destPath = Path.ChangeExtension (destPath, i.ToString("0#"));
					}
					break;

				case DeviceConfig.BackupTypes.Differential:
					destPath += TextBuilder.GetText("{554D5D3A-571F-48f5-A202-A793F7F69131}");
					DeviceConfig.BackupDestinationRootPath = destPath;

					// gibt es schon ein Full Backup???
					if (!Directory.Exists(destPath + TextBuilder.GetText("{E60E94C0-4040-44bf-B739-FBFEB95D0FB7}")))
					{
						destPath = destPath + TextBuilder.GetText("{E60E94C0-4040-44bf-B739-FBFEB95D0FB7}");
						DeviceConfig.FullBackupRequired=true;
					}
					else // ja, ist vor handen
					{
						DeviceConfig.PathOfFullBackup = destPath + TextBuilder.GetText("{E60E94C0-4040-44bf-B739-FBFEB95D0FB7}");
						DeviceConfig.FullBackupRequired=false;

						destPath = destPath + TextBuilder.GetText("{CA9839EA-318A-4628-AF3C-E4B9C93B13CA}");
					}
					break;
			}
			this.DeviceConfig.BackupDestinationPath = destPath;
		}

		/// <summary>
		/// Needs SetBackupDestinationPath to have run first, since it reads both root and
		/// destination paths; any existing marker is replaced.
		/// </summary>
		private void createStatusFile ()
		{
			// Statusdat erstellen
			string statusFile = this.DeviceConfig.BackupDestinationRootPath + DeviceConfig.POCKETBACKUP_RUNNING_FILE;
			if (File.Exists (statusFile))
			{
				File.Delete(statusFile);
			}

			XmlTextWriter xmlWriter = new XmlTextWriter (statusFile, System.Text.Encoding.UTF8);
			xmlWriter.WriteStartDocument (true);
			xmlWriter.WriteStartElement("pocketbackup");
			xmlWriter.WriteElementString("backupdestinationpath", DeviceConfig.BackupDestinationPath);
			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndDocument();
			xmlWriter.Close();
		}
	}
}
