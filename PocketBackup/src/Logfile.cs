using System;
using System.Collections;
using System.Xml;
using System.IO;


namespace PocketBackup
{
	/// <summary>
	/// Summary description for Logfile.
	/// </summary>
	public class Logfile
	{
		#region Members

		/// <summary>
		/// All state is static, so only one log can be written at a time, and Create must run
		/// before any other method.
		/// </summary>
		private static XmlTextWriter xwriter;

		#endregion
		public Logfile()
		{
		
		}

		public static string LogfileName(DeviceConfig deviceConfig)
		{
			// Dateinamen erstellen
			string filename = deviceConfig.BackupBasePath;
			filename += deviceConfig.Devicename + @"\";



			string extension = deviceConfig.BackupType.ToString();
			extension += " ";
			extension += DateTime.Now.Month.ToString("0#")+ ".";
			extension += DateTime.Now.Day.ToString("0#")+ ".";

			extension += DateTime.Now.Year.ToString("0###");
			int i=1;
			extension += ".#";
			extension += i.ToString("0#");
			filename += extension;


			// Example: "FullBackup 07.03.2024.#01" plus ".backup"; ChangeExtension swaps ".#01"
			// for ".#02" until no log file with that name exists.
			while (File.Exists(filename + ".backup"))
			{
				i++;
				filename = Path.ChangeExtension (filename, "#"+i.ToString("0#"));
			}

			filename += ".backup";
			return filename;
		}


		
		public static XmlTextWriter Create(DeviceConfig deviceConfig, string filename)
		{
			xwriter = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
			// A folder left open by an earlier log belongs to that log's writer.
			open = false;
			oldDir = null;
			xwriter.WriteStartDocument(true);
			xwriter.WriteStartElement("pocketbackup");
			return xwriter;
		}


		public static void Write (SortedList list, string tag)
		{
			// A folder left open by an earlier list is closed first, so each tag element holds
			// only its own folders, and its first entry opens a folder again.
			if (open) // noch ein Dir offen? das schliessen
			{
				xwriter.WriteEndElement();
				xwriter.WriteEndElement();
				open=false;
				oldDir = null;
			}			
			
			xwriter.WriteStartElement(tag);

			foreach (string desktopFilename in list.Keys)
			{
				RapiFileInfomation rfo = (RapiFileInfomation)list[desktopFilename];
				string deviceFilename = rfo.FullFileName;
				string dir = rfo.DirectoryName;

				// Entries are grouped into folder elements only while consecutive entries share a
				// directory; SortedList key order keeps same-directory files together.
				if (dir != oldDir)
				{
					oldDir = dir;
					if (open) // noch ein Dir offen? das schliessen
					{
						xwriter.WriteEndElement();
						xwriter.WriteEndElement();
						open=false;
					}
					xwriter.WriteStartElement("folder");
					xwriter.WriteAttributeString("name", dir);
					xwriter.WriteStartElement("files");
					open=true;

				}

				xwriter.WriteStartElement("file");
				xwriter.WriteElementString ("desktopfilename", desktopFilename);
				xwriter.WriteElementString ("devicefilename", deviceFilename);
				xwriter.WriteEndElement ();
			}	
			// After an entry this closes only the last folder's files element; the folder and the
			// tag element stay open until the next Write or NewDir closes them.
			xwriter.WriteEndElement();
		}

		public static void NewDir (string dir)
		{
			if (open) // noch ein Dir offen? das schliessen
			{
				xwriter.WriteEndElement();
				xwriter.WriteEndElement();
				open=false;
			}			
			xwriter.WriteStartElement("dir");
			xwriter.WriteAttributeString("dir", dir);
			xwriter.WriteStartElement("files");
			open=true;
		}

		public static void WriteSummary (string destinationDir, string filesBackuped, string filesSkipped, string filesError)
		{
			xwriter.WriteStartElement("summary");
			xwriter.WriteElementString ("destination",destinationDir);
			xwriter.WriteElementString ("filesBackuped", filesBackuped);
			xwriter.WriteElementString ("filesSkipped", filesSkipped);
			xwriter.WriteElementString ("filesError", filesError);
			xwriter.WriteEndElement();
		}


		public static void NewFile (string desktopFilename, string deviceFilename)
		{
			xwriter.WriteStartElement("file");
			xwriter.WriteElementString ("desktopfilename", desktopFilename);
			xwriter.WriteElementString ("devicefilename", deviceFilename);
			xwriter.WriteEndElement ();
		}

		/// <summary>
		/// The root element is closed here but an open folder is not, so unclosed elements are left
		/// to WriteEndDocument.
		/// </summary>
		public static void Close ()
		{
			xwriter.WriteEndElement();
			xwriter.WriteEndDocument();
			xwriter.Close();
		}

		#region Properties and Members
		private static bool open = false;
		private static string oldDir;
		#endregion
	}
}
