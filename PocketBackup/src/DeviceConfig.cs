/*
 * Holds one device's backup settings and moves them to and from an XML file named after the
 * device. The constructor fixes the file path once. CreateDefault writes a starter file. Save
 * writes the current fields. Read loads them back, filling the include, exclude and combined
 * directory lists only when AllFiles is false. Save writes Includes and Excludes in that case, so
 * both lists must be set before calling it.
 */
using System;
using System.Collections;
using System.Xml;
using System.IO;

namespace PocketBackup
{
	public class DeviceConfig
	{
		#region Members
		private string devicename		= string.Empty;
		private string backupBasePath	= string.Empty;
		private string configFile		= string.Empty;
		private string versions2Keep	= string.Empty;

		public const string POCKETBACKUP_RUNNING_FILE	= "PocketBackup_Running_DoNotDelete.status";
		public const string POCKETBACKUP_COMPLETED_FILE	= "PocketBackup_Finished_DoNotDelete.status";

		public enum BackupTypes
		{
			Full,
			Differential
		};
	
		private string backupDestinationRootPath;
		private DateTime lastBackupDate;
		private FileInfo pocketBackupStatusFile;

		private string backupDestinationPath;

		private bool fullBackupRequired; // If true the next backup on the device will be a full backup
		private string pathOfFullBackup; // Path of the last full backup

		private BackupTypes backupType;
		private bool backupOnEverySync;
		private bool moveToArchive;
		private bool allFiles;

		private SortedList includes;
		private SortedList excludes;
		private SortedList dirs;

		#endregion

		#region Properties
		public string BackupDestinationRootPath
		{
			get { return backupDestinationRootPath; }
			set { backupDestinationRootPath = value; }
		}

		public DateTime LastBackupDate
		{
			get { return lastBackupDate; }
			set { lastBackupDate = value; }
		}

		public FileInfo PocketBackupStatusFile
		{
			get { return pocketBackupStatusFile; }
			set { pocketBackupStatusFile = value; }
		}

		public string BackupDestinationPath
		{
			get { return backupDestinationPath; }
			set { backupDestinationPath = value; }
		}

		public bool FullBackupRequired
		{
			get { return fullBackupRequired; }
			set { fullBackupRequired = value; }
		}

		public string PathOfFullBackup
		{
			get { return pathOfFullBackup; }
			set { pathOfFullBackup = value; }
		}

		public string Devicename
		{
			get { return devicename; }
			set { devicename = value; }
		}

		
		public BackupTypes BackupType
		{
			get { return backupType; }
			set { backupType = value; }
		}

		public string BackupBasePath
		{
			get 
			{
				// An empty stored path falls back to My Documents joined with the text that
				// TextBuilder returns for this key, so the base path is never empty.
				return (backupBasePath==""?System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + TextBuilder.GetText("{0B759CD9-3F9C-4f96-AEBD-FA5B3B109233}"):backupBasePath);
			}
			set { backupBasePath = value; }
		}

		public string ConfigFile
		{
			get { return configFile; }
			set { configFile = value; }
		}
		
		public string Versions2Keep
		{
			get { return versions2Keep; }
			set { versions2Keep = value; }
		}
		
		public bool BackupOnEverySync
		{
			get { return backupOnEverySync; }
			set { backupOnEverySync = value; }
		}
		
		public bool MoveToArchive
		{
			get { return moveToArchive; }
			set { moveToArchive = value; }
		}
		
		public bool AllFiles
		{
			get { return allFiles; }
			set { allFiles = value; }
		}
		

		public SortedList Includes
		{
			get { return includes; }
			set { includes = value; }
		}
		
		public SortedList Excludes
		{
			get { return excludes; }
			set { excludes = value; }
		}
		
		public SortedList Dirs
		{
			get { return dirs; }
		}

		private bool autoBackup;
		public bool AutoBackup
		{
			get { return autoBackup; }
			set { autoBackup = value; }
		}
		#endregion

		public DeviceConfig(string devicename)
		{
			this.devicename = devicename;
			// Built while backupBasePath is still empty, so it always uses the default base; a
			// device "Phone" gives <base>Phone\Phone.config. Setting BackupBasePath or reading a
			// stored base path later does not move this file.
			this.configFile = BackupBasePath + this.devicename + "\\" + this.devicename + ".config";
		}

		public bool Exists()
		{
			return System.IO.File.Exists(configFile);
		}
		
		public void Save()
		{
			// Overwrites any existing file at configFile; the element names written here must
			// match the XPath queries in Read.
			XmlTextWriter w = new XmlTextWriter(configFile, System.Text.Encoding.UTF8);
			w.WriteStartDocument(true);
			w.WriteStartElement("pocketbackup");

			w.WriteStartElement("options");

			w.WriteElementString("backuptype", BackupType.ToString());
			// bool.ToString gives "True" or "False"; Read lowercases both sides, so either case
			// loads correctly.
			w.WriteElementString("backuponeverysync", backupOnEverySync.ToString());
			w.WriteElementString("movetoarchive", moveToArchive.ToString());
			// Written with the current culture's format and parsed by Read with DateTime.Parse,
			// which also uses the current culture.
			w.WriteElementString("lastBackupDate", lastBackupDate.ToString());
			w.WriteElementString("allfiles", allFiles.ToString());
			w.WriteElementString("keep", versions2Keep);
			w.WriteElementString("auto", autoBackup.ToString());
			w.WriteElementString("backupBasePath", backupBasePath);
			
			
			if (!allFiles)
			{
				w.WriteStartElement("includes");
				foreach ( string dir in Includes.Values )
					w.WriteElementString("directory", dir);

				w.WriteEndElement();
				w.WriteStartElement("excludes");
				foreach ( string dir in Excludes.Values )
					w.WriteElementString("directory", dir);

				w.WriteEndElement();

			}
			else
			{
				w.WriteStartElement("includes");
				// With AllFiles on, only a root "\" include is stored and no excludes element is
				// written; Read skips the lists in this mode, so this entry is never loaded back.
				w.WriteElementString("directory", @"\");

				w.WriteEndElement();

			}

			

			w.WriteEndElement();
			w.WriteEndElement();
			w.WriteEndDocument();
			w.Close();
		}
		
		public void CreateDefault()
		{
			// XmlTextWriter does not create folders, so the device folder under the base path is
			// made first.
			if(!Directory.Exists(Path.GetDirectoryName(configFile)))
				Directory.CreateDirectory(Path.GetDirectoryName(configFile));

			XmlTextWriter w = new XmlTextWriter(configFile, System.Text.Encoding.UTF8);
			w.WriteStartDocument(true);
			w.WriteStartElement("pocketbackup");

			w.WriteStartElement("options");

			w.WriteElementString("backuptype", BackupTypes.Full.ToString());
			w.WriteElementString("backuponeverysync", true.ToString());
			w.WriteElementString("movetoarchive", true.ToString());
			// Kept as text, like Versions2Keep, which Read copies without parsing.
			w.WriteElementString("keep", "5");
			w.WriteElementString("allfiles", true.ToString());
			w.WriteElementString("auto", true.ToString());
			// This is the raw field, empty unless set, so a later Read gets an empty value and
			// BackupBasePath falls back to the default.
			w.WriteElementString("backupBasePath", backupBasePath);
			
			
			

			// No lastBackupDate is written here; Read handles its absence and leaves
			// lastBackupDate unchanged.
			w.WriteEndElement();
			w.WriteEndElement();
			w.WriteEndDocument();
			w.Close();
		}

		public void Read()
		{
			XmlDocument d = new XmlDocument();
			XmlTextReader r = new XmlTextReader(configFile);
			try
			{
				// Refusing DTDs stops the reader from processing document type declarations in the
				// config file.
				r.DtdProcessing = DtdProcessing.Prohibit;
				r.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
				// These calls move the reader onto the root element and then one node further
				// before the document loads. The queries below start with //, so they find options
				// at any depth of what was loaded.
				r.MoveToContent();
				r.Read();
				d.Load(r);

				XmlNode node;
				
				node = d.SelectSingleNode("//options/backuptype");
				// The case-insensitive parse accepts "full" as well as "Full"; unknown text throws
				// and lands in the catch below.
				this.backupType = (BackupTypes)Enum.Parse(typeof(BackupTypes), node.InnerText, true);
				
				node = d.SelectSingleNode("//options/backuponeverysync");
				// Anything other than "true" in any case, including an empty element, gives false.
				this.backupOnEverySync = node.InnerText.ToLower()==true.ToString().ToLower();
			
				node = d.SelectSingleNode("//options/movetoarchive");
				this.moveToArchive = node.InnerText.ToLower()==true.ToString().ToLower();

				node = d.SelectSingleNode("//options/lastBackupDate");
				// This is the only optional element; every other option missing leaves node null
				// and throws.
				if(node != null)
					this.lastBackupDate = DateTime.Parse(node.InnerText);

				node = d.SelectSingleNode("//options/keep");
				this.versions2Keep = node.InnerText;


				node = d.SelectSingleNode("//options/allfiles");
				this.allFiles = node.InnerText.ToLower()==true.ToString().ToLower();

				node = d.SelectSingleNode("//options/auto");
				this.autoBackup = node.InnerText.ToLower()==true.ToString().ToLower();

				node = d.SelectSingleNode("//options/backupBasePath");
				this.backupBasePath = node.InnerText;

				// When AllFiles is true, Includes, Excludes and dirs keep whatever they held
				// before this call, which is null on a new instance.
				if (!this.allFiles)
				{

					node = d.SelectSingleNode("//options/includes");
					this.Includes = new SortedList(node.ChildNodes.Count);
					this.dirs = new SortedList(node.ChildNodes.Count);
					foreach (XmlNode subNode in node.ChildNodes) {
						// Each value gets a fresh GUID key, so duplicate directories are kept.
						// Because SortedList orders by key, Values come out in random order rather
						// than file order.
						Includes.Add(Guid.NewGuid().ToString(),subNode.InnerText);
						dirs.Add(Guid.NewGuid().ToString(),subNode.InnerText);
					}

					node = d.SelectSingleNode("//options/excludes");
					this.Excludes = new SortedList(node.ChildNodes.Count);
					// dirs keeps the includes and takes the excludes as well.
					this.dirs.Capacity += node.ChildNodes.Count;
					foreach (XmlNode subNode in node.ChildNodes)
					{
						Excludes.Add(Guid.NewGuid().ToString(),subNode.InnerText);
						dirs.Add(Guid.NewGuid().ToString(),subNode.InnerText);
					}
				}

				// Closed only on success; the catch block closes the reader on failure.
				r.Close();
			}
			catch(Exception ex)
			{
				// Any failure, including a missing element that leaves node null, is rethrown as a
				// plain Exception carrying the device name and message; the original exception is
				// not attached. The file is closed first, so that a fresh config can replace it.
				r.Close();
				throw new Exception(string.Format(TextBuilder.GetText("{C19FB048-BEBB-4760-8666-2987D8D75958}"), devicename, ex.Message));
			}
		}
	}
}
