/*
 * Runs a step-by-step restore wizard for a Windows CE device reached through RAPI. Main connects
 * on a background thread, then checks the device name, its config and its backup folder before
 * opening the form. The form lists backup XML files, their folders and their files. The check
 * handlers keep two hashtables keyed by desktop filename; these survive switching folders but are
 * cleared when another backup is picked. Next and Prev toggle panel visibility, and each panel's
 * VisibleChanged handler sets the step caption and buttons. Restore runs on a worker thread, and
 * its callbacks fill lvRestore on the UI thread.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Xml;
using System.Windows.Forms;

using OpenNETCF.Desktop.Communication;

namespace PocketRestore
{
	/// <summary>
	/// Summary description for FormMain.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		
#region Version
		/// <summary>
		/// returns the version of this class
		/// </summary>
		/// <param name="withName">if true, version is prefixed with name</param>
		/// <param name="withBuild">if true, version contains build number</param>
		/// <param name="withRevision">if true, version contains revision number</param>
		/// <returns>a string containing the version info</returns>
		public static string GetVersion(bool withName,bool withBuild,bool withRevision)
		{
			System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();

			string major = a.GetName().Version.Major.ToString();
			string minor = a.GetName().Version.Minor.ToString();
			string build = a.GetName().Version.Build.ToString();
			string revision = a.GetName().Version.Revision.ToString();
			string name = a.GetName().Name;
   
            
			string ver = major + "." + minor;
			if (withBuild)
				ver = ver + "." + build;
			// Parts are appended in a fixed order, so revision without build gives e.g. 2.1.7,
			// with nothing marking the skipped build.
			if (withRevision)
				ver = ver + "." + revision;
			// The name is added last so that it ends up in front of the version.
			if (withName )
				ver = name + " V." + ver;
			return ver;
		}
		#endregion

		#region Main
		/// <summary>
		/// Each failed check below shows a warning and returns. The form is therefore created only
		/// once the device is connected, named and configured, and has a backup folder.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Pins culture to en-US so number and text formatting do not follow the user's locale.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US",true);
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US",true);

			// staticRapi is static so that rapiConnector, a thread start method without arguments,
			// can reach it. The same instance is later handed to the form.
			staticRapi = new RAPI();

			Thread tRapiConnector = new Thread(new ThreadStart(rapiConnector));
			// A background thread does not keep the process alive if Connect never returns.
			tRapiConnector.IsBackground = true;
			tRapiConnector.Name = "tRapiConnector";
			// Connect runs on this thread so that the wait below can give up on time. Main never
			// joins the thread.
			tRapiConnector.Start();

			int tIn = Environment.TickCount;
			// Subtracting tick counts stays correct across the int wrap in unchecked arithmetic.
			// This waits up to 3000 ms for the background connect, pumping messages meanwhile.
			while (Environment.TickCount-tIn <3000)
			{
				if (staticRapi.Connected)
					break;
				// DoEvents keeps the process responsive during the poll. The loop checks Connected
				// without sleeping between passes.
				Application.DoEvents();
			}
			// Checked again because the loop also ends on timeout.
			if (!staticRapi.Connected)
			{
				string message = PocketBackup.TextBuilder.GetText("{70557AE0-9E83-47f4-8A8D-B7883D316A77}"); //Can't connect with WinCE device.\n\nIs device connected?
				MessageBox.Show(message, "PocketBackup",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// Only string.Empty is tested here. The name keys both the device config and the
			// backup folder below.
			string devicename = PocketBackup.MyRapi.GetDevicename(staticRapi);
			if (devicename==string.Empty)
			{
				string message = PocketBackup.TextBuilder.GetText("{55078EF1-FBDB-43e8-AB22-CBC49B52EC83}"); //PocketBackup could'nt get the name of the connected device. \n\nDid you set it\n(eg ActiveSync/Options/General/Device Name)?
				MessageBox.Show(message,"PocketBackup",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			// Exists is tested before Read, so a missing config leads to the config tool instead
			// of an exception from Read.
			PocketBackup.DeviceConfig deviceConfig = new PocketBackup.DeviceConfig(devicename);

			// Without a device config the configuration tool is launched and this program exits.
			if (!deviceConfig.Exists())
			{
				string msg = string.Format(PocketBackup.TextBuilder.GetText("{D96E0A47-D0E5-4346-A878-4B37456F95E1}"), deviceConfig.Devicename); //Pocketbackup hasn't been configured for device {0}.\nPocketBackupConfig will start now.
				MessageBox.Show(msg,"PocketBackup",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				// The config tool is expected in the same folder as this executable, so its path
				// is built from this assembly's location.
				string pocketBackupConfig = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "PocketBackupConfig.exe");
				System.Diagnostics.Process.Start(pocketBackupConfig);
				return;
			}
			try
			{
				// Read must succeed before BackupBasePath is used below. Any exception ends the
				// program and shows its message.
				deviceConfig.Read();
			}
			catch (Exception ex)
			{
				string msg = string.Format(PocketBackup.TextBuilder.GetText("{ED7BFC79-412C-42fc-B1D7-A3DC3F18853B}"), deviceConfig.Devicename, ex.Message);  //Can't read configfile for device {0}: {1}.\nCall in PocketBackupConfig and save the configfile
				MessageBox.Show(msg,"PocketBackup",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// The folder checked is BackupBasePath, then a backslash, then the device name. If it
			// is missing, the form is never shown.
			if (!Directory.Exists(deviceConfig.BackupBasePath+@"\"+deviceConfig.Devicename))
			{
				string msg = string.Format(PocketBackup.TextBuilder.GetText("{2E5B9198-A5BD-48ef-B123-896A9228C794}"), deviceConfig.Devicename); //No valid backup is available for device {0}
				MessageBox.Show(msg,"PocketRestore",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			try
			{
				// Visual styles are enabled before any control exists; the controls are created in
				// the FormMain constructor.
				Application.EnableVisualStyles();
				Application.DoEvents();

				FormMain frm = new FormMain(staticRapi, deviceConfig);
				Application.Run(frm); 
			}
			catch(Exception ex)
			{
				// An exception with an empty message ends the program without a dialog.
				if (ex.Message!="")
				{
					MessageBox.Show(ex.Message,PocketBackup.TextBuilder.GetText("{1F6C55A7-2E1B-4acb-9D9D-958D008D8A9C}"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

			}
		}
		
		/// <summary>
		/// connect with device
		/// </summary>
		private static void rapiConnector()
		{
			// Connect is skipped if a connection already exists. Main sees the result only through
			// Connected in its poll.
			if (!staticRapi.Connected)
			{
				staticRapi.Connect(true);
			}
		}
		#endregion

		#region Private members

		/// <summary>
		/// Member order gives the indexes 0 to 4 into imageList. Reordering the members changes
		/// which image each item shows.
		/// </summary>
		enum Icons 
		{
			ClosedFolder,
			OpenedFolder,
			SelectedFolder,
			File,
			PocketBackup
		}
		/// <summary>
		/// Connection shared by tvDest for browsing, by directory creation and by Restore.
		/// </summary>
		private OpenNETCF.Desktop.Communication.RAPI rapi;
		private PocketBackup.DeviceConfig deviceConfig;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Destination tree built in the constructor rather than by the designer; it reads the
		/// device through rapi.
		/// </summary>
		private PocketBackup.TreeReader tvDest;
		/// <summary>
		/// XML of the backup chosen in lvBackups. lvDirs_SelectedIndexChanged queries it for the
		/// selected folder's files.
		/// </summary>
		private System.Xml.XmlDocument xmlDoc;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button buttonPrev;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Panel panelSelectSource;
		private System.Windows.Forms.Panel panelSelectDestination;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.RadioButton radioButtonAskIfExists;
		private System.Windows.Forms.RadioButton radioButtonOverwriteIfExists;
		private System.Windows.Forms.RadioButton radioButtonRestoreToOtherLocation;
		private System.Windows.Forms.RadioButton radioButtonRestoreToOriginalLocation;
		private System.Windows.Forms.Label labelCurrentStep;
		private System.Windows.Forms.Panel panelSummaryAndGo;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label labelActionIfExists;
		private System.Windows.Forms.Label labelRestoreTo;
		private System.Windows.Forms.Button buttonShowFiles;
		private System.Windows.Forms.Label labelFiles;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button buttonRestore;
		private System.Windows.Forms.Panel panelSelectDestinationBottom;
		private System.Windows.Forms.Button buttonCreateDirectory;
		private System.Windows.Forms.ListView lvBackups;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ListView lvDirs;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.Panel panelRestore;
		private System.Windows.Forms.ListView lvRestore;
		private System.Windows.Forms.ImageList imageListFileIcons;
		private System.Windows.Forms.Label labelPocketBackupVersion;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label labelBackupCaption;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.LinkLabel linkLabelVisit;
		
		private static RAPI staticRapi = null;
		/// <summary>
		/// Maps desktop filename to device filename for each file chosen for restore. Restore
		/// receives this table, and buttonShowFiles lists its values. 512 is only the initial
		/// capacity.
		/// </summary>
		private Hashtable filesToRestore = new Hashtable(512); 
		/// <summary>
		/// Files the user unchecked, with the same keys and values as filesToRestore.
		/// </summary>
		private Hashtable excludedFiles = new Hashtable(512); 
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Row of the file currently being copied. onBeforeCopy sets it, and onAfterCopy and
		/// onErrorCopy update it.
		/// </summary>
		ListViewItem lvi = null;

		/// <summary>
		/// Loads the chosen backup XML and lists its folders. The file list stays empty until a
		/// folder is selected. SelectedIndexChanged also fires when an item is deselected, hence
		/// the early return when nothing is selected.
		/// </summary>
		void lvBackups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvBackups.SelectedItems.Count==0 )
				return;

			// Both lists are emptied first, so files from the previous backup never show under
			// this one.
			lvDirs.Items.Clear();
			lvFiles.Items.Clear();

			// Selections belong to one backup file. Choosing another backup discards them.
			filesToRestore.Clear();
			excludedFiles.Clear();

			// Tag holds the full path of the backup XML file.
			string backupFile = lvBackups.SelectedItems[0].Tag.ToString();
			
			// A new document replaces the previous one, so folder queries always run against the
			// backup chosen here.
			xmlDoc =new XmlDocument();
			xmlDoc.Load(backupFile);
			// Selects the name attribute of every saved folder, and each attribute's text becomes
			// one row.
			XmlNodeList xmlListDirs =xmlDoc.SelectNodes("//pocketbackup/saved/folder/@name");

			// An empty column list marks the first call, so handlers are attached once. Attaching
			// again would run each handler twice per event.
			if (lvDirs.Columns.Count ==0)
			{
				lvDirs.SelectedIndexChanged += new System.EventHandler(this.lvDirs_SelectedIndexChanged);
				lvDirs.ItemCheck += new ItemCheckEventHandler(this.lvDirs_ItemCheck);
				lvDirs.View = System.Windows.Forms.View.Details;
				lvDirs.SmallImageList = imageList; 		
				lvDirs.FullRowSelect = true;
				lvDirs.MultiSelect = false;
				lvDirs.HideSelection = false;
				lvDirs.Sorting = SortOrder.Ascending;
				lvDirs.CheckBoxes = true;
				lvDirs.Columns.Add(PocketBackup.TextBuilder.GetText("{C362E891-D0ED-4974-93E9-32B813B03FDC}"), lvBackups.Width-32, HorizontalAlignment.Left);  //Folder
			}
			else
			{
				lvDirs.Items.Clear();
			}
			foreach (XmlNode n in xmlListDirs)
			{
				ListViewItem lviNew = new ListViewItem(n.InnerText);
				// Every folder starts with the closed icon. It switches to SelectedFolder once the
				// folder is shown with checked files.
				lviNew.ImageIndex = (int) Icons.ClosedFolder;
				lvDirs.Items.Add(lviNew);
			}

			// The selection was just cleared, so nothing is restorable yet.
			buttonNext.Enabled = false;
		}

		/// <summary>
		/// Lists the selected folder's files from xmlDoc, restores their check marks from the two
		/// hashtables, and updates the folder's icon.
		/// </summary>
		void lvDirs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvDirs.SelectedItems.Count == 0)
				return;
			
			// Handlers and the column are set up once, as for lvDirs above; later calls only clear
			// the rows.
			if (lvFiles.Columns.Count ==0)
			{
				lvFiles.ItemCheck += new ItemCheckEventHandler(this.lvFiles_ItemCheck);
				lvFiles.View = System.Windows.Forms.View.Details;
				lvFiles.SmallImageList = imageList; 		
				lvFiles.FullRowSelect = true;
				lvFiles.MultiSelect = false;
				lvFiles.HideSelection = false;
				lvFiles.Sorting = SortOrder.Ascending;
				lvFiles.CheckBoxes = true;
				lvFiles.Columns.Add(PocketBackup.TextBuilder.GetText("{EAF5809E-788C-4aa1-BAC3-C4CC94891D81}"),  lvBackups.Width-32, HorizontalAlignment.Left);  //Filename
			}
			else
			{
				lvFiles.Items.Clear();
			}


			ListViewItem lviSelected = lvDirs.SelectedItems[0];
			// For a folder named \My Documents, the query becomes
			// //pocketbackup/saved/folder[@name='\My Documents']/files/file.
			string xQuery = @"//pocketbackup/saved/folder[@name=";
			// An XPath 1.0 literal cannot escape its own delimiter. Double quotes are used when
			// the folder name contains an apostrophe.
			string quote = lviSelected.Text.IndexOf("'") >= 0 ? "\"" : "'";
			xQuery = xQuery + quote+lviSelected.Text+quote; 
			xQuery +="]/files/file";
			XmlNodeList xmlListFiles = xmlDoc.SelectNodes(xQuery);


			foreach (XmlNode n in xmlListFiles)
			{
				// Each file node has a devicefilename, shown as the row text, and a
				// desktopfilename, kept in Tag as the hashtable key.
				XmlNode xmlNodeDesktopFilename = n.SelectSingleNode("desktopfilename");
				XmlNode xmlNodeDeviceFilename = n.SelectSingleNode("devicefilename");
				// Checked is set before the item is added to lvFiles. No ItemCheck event fires
				// then, so rebuilding the list leaves both hashtables unchanged.
				ListViewItem lviNew = new ListViewItem(xmlNodeDeviceFilename.InnerText);
				lviNew.Tag = xmlNodeDesktopFilename.InnerText;
				
				// A file is shown checked only if it was chosen and not later excluded. Both
				// tables are keyed by the desktop filename held in Tag.
				if (filesToRestore.ContainsKey(lviNew.Tag))
				{
					if (!excludedFiles.ContainsKey(lviNew.Tag))
					{
						lviNew.Checked = true ;
					}
					else
					{
						lviNew.Checked = false;
					}
				}
				else
				{
					lviNew.Checked = false;
				}

				lvFiles.Items.Add(lviNew);
			}
			// The folder icon marks whether any of its files are selected.
			if (lvFiles.CheckedItems.Count>0)
			{
				lvDirs.SelectedItems[0].ImageIndex= (int)Icons.SelectedFolder;
			}
			else
			{
				lvDirs.SelectedItems[0].ImageIndex= (int)Icons.ClosedFolder;
			}

			
		}

		/// <summary>
		/// Applies the folder's new check state to all of its files, one file at a time.
		/// </summary>
		private void lvDirs_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// The wait cursor covers the list refill and the chain of per-file check events.
			Cursor = Cursors.WaitCursor;

			// Selecting the folder raises lvDirs_SelectedIndexChanged, which refills lvFiles with
			// this folder's files. That is why the loop below walks the right list.
			lvDirs.Items[e.Index].Selected = true;

			// This lvi is the loop variable and hides the field of the same name.
			foreach (ListViewItem lvi in this.lvFiles.Items)
			{
				// Unchecking a folder unchecks each file; each file then raises lvFiles_ItemCheck
				// and is recorded in excludedFiles.
				if (e.NewValue == CheckState.Checked)
				{
					// Setting Checked on a listed item raises lvFiles_ItemCheck, which updates
					// filesToRestore and excludedFiles for each file.
					lvi.Checked = true;
					this.excludedFiles.Remove(lvi.Tag);
				}
				else
				{
					lvi.Checked = false;
				}
			}		
			
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// ItemCheck fires before the box changes, so CheckedItems still holds the old state. When
		/// unchecking, Count&gt;1 means another file stays checked. With 2 checked, unchecking one
		/// keeps the folder marked; with 1 checked, unchecking it clears the folder.
		/// </summary>
		private void lvFiles_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Keeps each key in at most one of the two tables: checking moves it into
			// filesToRestore, and unchecking moves it into excludedFiles.
			if (e.NewValue == CheckState.Checked)
			{
				// Hashtable.Add throws on a duplicate key, so each Add here is guarded by
				// ContainsKey.
				if (!filesToRestore.ContainsKey(lvFiles.Items[e.Index].Tag))  //Add to list of files that should be restored
				{
					if (this.excludedFiles.ContainsKey(lvFiles.Items[e.Index].Tag))  //If exists in list of excluded files, remove
					{
						this.excludedFiles.Remove(lvFiles.Items[e.Index].Tag);
					}
					filesToRestore.Add(lvFiles.Items[e.Index].Tag, lvFiles.Items[e.Index].Text);
				}
			}
			else
			{
				// excludedFiles records files the user unchecked. It outlives lvFiles being
				// refilled when another folder is shown.
				if (!this.excludedFiles.ContainsKey(lvFiles.Items[e.Index].Tag))  //Add to list of files that were excluded explicitly from restore
				{
					excludedFiles.Add(lvFiles.Items[e.Index].Tag, lvFiles.Items[e.Index].Text);
				}
				// Hashtable.Remove does nothing for a missing key, so this call needs no guard.
				filesToRestore.Remove(lvFiles.Items[e.Index].Tag);
			}
			
			if (lvFiles.CheckedItems.Count>1 || e.NewValue != CheckState.Unchecked)
			{
				lvDirs.SelectedItems[0].ImageIndex= (int)Icons.SelectedFolder;
			}
			else
			{
				// Clearing the folder's check raises lvDirs_ItemCheck for it.
				lvDirs.SelectedItems[0].Checked = false;
				lvDirs.SelectedItems[0].ImageIndex= (int)Icons.ClosedFolder;
			}

			// The count spans every folder of the chosen backup, not just the folder shown.
			labelInfo.Text = string.Format(PocketBackup.TextBuilder.GetText("{1568F579-980F-4d63-B7A9-8788263EBFC5}"), filesToRestore.Count.ToString()); 
			
			// Next is allowed only while at least one file is chosen.
			if (filesToRestore.Count>0)
				buttonNext.Enabled = true;
			else 
				buttonNext.Enabled = false;

		}

		/// <summary>
		/// Sets up lvBackups and fills it with this device's Full and Differential backup files.
		/// Each row shows the filename without its extension.
		/// </summary>
		private void showBackups()
		{
			panelSelectSource.Visible = true;

			// showBackups runs once, from the constructor, so this handler is attached only once.
			this.lvBackups.SelectedIndexChanged += new System.EventHandler(this.lvBackups_SelectedIndexChanged);
			lvBackups.SmallImageList = imageList; 		
			lvBackups.View = System.Windows.Forms.View.Details;
			lvBackups.FullRowSelect = true;
			lvBackups.MultiSelect = false;
			lvBackups.HideSelection = false;
			lvBackups.Sorting = SortOrder.Ascending;
			lvBackups.CheckBoxes = false;
			lvBackups.Columns.Add(PocketBackup.TextBuilder.GetText("{B87EA115-1EC3-41e7-BDF8-4B3A71DE6052}"), lvBackups.Width-32, HorizontalAlignment.Left);  //Backups

			StringCollection files= new StringCollection();
			// Backup files are matched by the first three letters of each BackupTypes name, e.g.
			// Full gives "Ful*.*". Full backups are added before Diff ones, but Ascending sorting
			// reorders the list by text.
			files.AddRange(Directory.GetFiles(deviceConfig.BackupBasePath+deviceConfig.Devicename, PocketBackup.DeviceConfig.BackupTypes.Full.ToString().Substring(0,3)+"*.*" ));

			files.AddRange(Directory.GetFiles(deviceConfig.BackupBasePath+deviceConfig.Devicename, PocketBackup.DeviceConfig.BackupTypes.Differential.ToString().Substring(0,3)+"*.*" ));

			foreach (string file in files)
			{
				string fn = Path.GetFileNameWithoutExtension(file);
				ListViewItem lvItem = new ListViewItem(fn);
				lvItem.Tag = file;
				lvItem.ImageIndex = (int)Icons.PocketBackup;
				lvBackups.Items.Add(lvItem);
			}
		}
#endregion

		/// <summary>
		/// rapi and deviceConfig are stored before showBackups runs, because showBackups reads
		/// deviceConfig to find the backup folder.
		/// </summary>
		public FormMain(RAPI rapi, PocketBackup.DeviceConfig deviceConfig)
		{
			this.rapi = rapi;
			this.deviceConfig = deviceConfig;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			labelPocketBackupVersion.Text = GetVersion(true,false,false);
			
			this.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

			// All wizard panels fill the same area, and visibility alone decides which step shows.
			panelSelectSource.Dock = DockStyle.Fill;
			panelSelectDestination.Dock = DockStyle.Fill;
			panelOptions.Dock = DockStyle.Fill;
			panelSummaryAndGo.Dock = DockStyle.Fill;

			// A change of Visible raises that panel's VisibleChanged handler, which sets the step
			// caption and the buttons.
			panelSelectSource.Visible = true;
			panelSelectDestination.Visible = false;
			panelOptions.Visible = false;
			panelSummaryAndGo.Visible = false;
			panelRestore.Visible = false;
			
			// Defaults: restore to original location, ask before overwriting.
			radioButtonRestoreToOriginalLocation.Checked = true;
			radioButtonAskIfExists.Checked = true;

			// showBackups needs deviceConfig and the designer-built lvBackups, so it runs after
			// InitializeComponent.
			showBackups();

			labelInfo.Text = string.Format(PocketBackup.TextBuilder.GetText("{1568F579-980F-4d63-B7A9-8788263EBFC5}"), filesToRestore.Count.ToString()); 

			buttonCreateDirectory.Text = PocketBackup.TextBuilder.GetText("{2DE5E0CD-3F97-49e2-971A-EE3E013DCD93}"); //Create
			// The tree is created in code, so its handlers, parent and docking are set here rather
			// than in InitializeComponent.
			tvDest = new PocketBackup.TreeReader();

			tvDest.AfterSelect += new TreeViewEventHandler(this.tvDest_AfterSelect);
			tvDest.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvDest_AfterLabelEdit);
			
			tvDest.HideSelection = false;
			tvDest.ImageList = imageList;
			tvDest.Dock = DockStyle.Fill;
			tvDest.Parent = panelSelectDestination;

			panelSelectDestination.Controls.Add(tvDest);

			tvDest.Rapi = rapi;
			// Browsing the destination tree starts at the device root.
			tvDest.MainDirectory = @"\";

			
			
		}

		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMain));
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelBackupCaption = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.linkLabelVisit = new System.Windows.Forms.LinkLabel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.labelPocketBackupVersion = new System.Windows.Forms.Label();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelCurrentStep = new System.Windows.Forms.Label();
			this.labelInfo = new System.Windows.Forms.Label();
			this.buttonPrev = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.panelSelectSource = new System.Windows.Forms.Panel();
			this.lvFiles = new System.Windows.Forms.ListView();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.lvDirs = new System.Windows.Forms.ListView();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.lvBackups = new System.Windows.Forms.ListView();
			this.panelSelectDestination = new System.Windows.Forms.Panel();
			this.panelSelectDestinationBottom = new System.Windows.Forms.Panel();
			this.buttonCreateDirectory = new System.Windows.Forms.Button();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButtonAskIfExists = new System.Windows.Forms.RadioButton();
			this.radioButtonOverwriteIfExists = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonRestoreToOtherLocation = new System.Windows.Forms.RadioButton();
			this.radioButtonRestoreToOriginalLocation = new System.Windows.Forms.RadioButton();
			this.panelSummaryAndGo = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.buttonRestore = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelActionIfExists = new System.Windows.Forms.Label();
			this.labelRestoreTo = new System.Windows.Forms.Label();
			this.buttonShowFiles = new System.Windows.Forms.Button();
			this.labelFiles = new System.Windows.Forms.Label();
			this.panelRestore = new System.Windows.Forms.Panel();
			this.lvRestore = new System.Windows.Forms.ListView();
			this.imageListFileIcons = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelSelectSource.SuspendLayout();
			this.panelSelectDestination.SuspendLayout();
			this.panelSelectDestinationBottom.SuspendLayout();
			this.panelOptions.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panelSummaryAndGo.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panelRestore.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this.labelBackupCaption);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// labelBackupCaption
			// 
			this.labelBackupCaption.AccessibleDescription = resources.GetString("labelBackupCaption.AccessibleDescription");
			this.labelBackupCaption.AccessibleName = resources.GetString("labelBackupCaption.AccessibleName");
			this.labelBackupCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelBackupCaption.Anchor")));
			this.labelBackupCaption.AutoSize = ((bool)(resources.GetObject("labelBackupCaption.AutoSize")));
			this.labelBackupCaption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelBackupCaption.Dock")));
			this.labelBackupCaption.Enabled = ((bool)(resources.GetObject("labelBackupCaption.Enabled")));
			this.labelBackupCaption.Font = ((System.Drawing.Font)(resources.GetObject("labelBackupCaption.Font")));
			this.labelBackupCaption.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelBackupCaption.Image = ((System.Drawing.Image)(resources.GetObject("labelBackupCaption.Image")));
			this.labelBackupCaption.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelBackupCaption.ImageAlign")));
			this.labelBackupCaption.ImageIndex = ((int)(resources.GetObject("labelBackupCaption.ImageIndex")));
			this.labelBackupCaption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelBackupCaption.ImeMode")));
			this.labelBackupCaption.Location = ((System.Drawing.Point)(resources.GetObject("labelBackupCaption.Location")));
			this.labelBackupCaption.Name = "labelBackupCaption";
			this.labelBackupCaption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelBackupCaption.RightToLeft")));
			this.labelBackupCaption.Size = ((System.Drawing.Size)(resources.GetObject("labelBackupCaption.Size")));
			this.labelBackupCaption.TabIndex = ((int)(resources.GetObject("labelBackupCaption.TabIndex")));
			this.labelBackupCaption.Text = resources.GetString("labelBackupCaption.Text");
			this.labelBackupCaption.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelBackupCaption.TextAlign")));
			this.labelBackupCaption.Visible = ((bool)(resources.GetObject("labelBackupCaption.Visible")));
			// 
			// label9
			// 
			this.label9.AccessibleDescription = resources.GetString("label9.AccessibleDescription");
			this.label9.AccessibleName = resources.GetString("label9.AccessibleName");
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label9.Anchor")));
			this.label9.AutoSize = ((bool)(resources.GetObject("label9.AutoSize")));
			this.label9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label9.Dock")));
			this.label9.Enabled = ((bool)(resources.GetObject("label9.Enabled")));
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label9.Font = ((System.Drawing.Font)(resources.GetObject("label9.Font")));
			this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
			this.label9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.ImageAlign")));
			this.label9.ImageIndex = ((int)(resources.GetObject("label9.ImageIndex")));
			this.label9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label9.ImeMode")));
			this.label9.Location = ((System.Drawing.Point)(resources.GetObject("label9.Location")));
			this.label9.Name = "label9";
			this.label9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label9.RightToLeft")));
			this.label9.Size = ((System.Drawing.Size)(resources.GetObject("label9.Size")));
			this.label9.TabIndex = ((int)(resources.GetObject("label9.TabIndex")));
			this.label9.Text = resources.GetString("label9.Text");
			this.label9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.TextAlign")));
			this.label9.Visible = ((bool)(resources.GetObject("label9.Visible")));
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = resources.GetString("pictureBox1.AccessibleDescription");
			this.pictureBox1.AccessibleName = resources.GetString("pictureBox1.AccessibleName");
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
			this.pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
			this.pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
			this.pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
			this.pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
			this.pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
			this.pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Text = resources.GetString("pictureBox1.Text");
			this.pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
			// 
			// panelBottom
			// 
			this.panelBottom.AccessibleDescription = resources.GetString("panelBottom.AccessibleDescription");
			this.panelBottom.AccessibleName = resources.GetString("panelBottom.AccessibleName");
			this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelBottom.Anchor")));
			this.panelBottom.AutoScroll = ((bool)(resources.GetObject("panelBottom.AutoScroll")));
			this.panelBottom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelBottom.AutoScrollMargin")));
			this.panelBottom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelBottom.AutoScrollMinSize")));
			this.panelBottom.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.panelBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelBottom.BackgroundImage")));
			this.panelBottom.Controls.Add(this.linkLabelVisit);
			this.panelBottom.Controls.Add(this.buttonClose);
			this.panelBottom.Controls.Add(this.labelPocketBackupVersion);
			this.panelBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelBottom.Dock")));
			this.panelBottom.Enabled = ((bool)(resources.GetObject("panelBottom.Enabled")));
			this.panelBottom.Font = ((System.Drawing.Font)(resources.GetObject("panelBottom.Font")));
			this.panelBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelBottom.ImeMode")));
			this.panelBottom.Location = ((System.Drawing.Point)(resources.GetObject("panelBottom.Location")));
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelBottom.RightToLeft")));
			this.panelBottom.Size = ((System.Drawing.Size)(resources.GetObject("panelBottom.Size")));
			this.panelBottom.TabIndex = ((int)(resources.GetObject("panelBottom.TabIndex")));
			this.panelBottom.Text = resources.GetString("panelBottom.Text");
			this.panelBottom.Visible = ((bool)(resources.GetObject("panelBottom.Visible")));
			// 
			// linkLabelVisit
			// 
			this.linkLabelVisit.AccessibleDescription = resources.GetString("linkLabelVisit.AccessibleDescription");
			this.linkLabelVisit.AccessibleName = resources.GetString("linkLabelVisit.AccessibleName");
			this.linkLabelVisit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkLabelVisit.Anchor")));
			this.linkLabelVisit.AutoSize = ((bool)(resources.GetObject("linkLabelVisit.AutoSize")));
			this.linkLabelVisit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkLabelVisit.Dock")));
			this.linkLabelVisit.Enabled = ((bool)(resources.GetObject("linkLabelVisit.Enabled")));
			this.linkLabelVisit.Font = ((System.Drawing.Font)(resources.GetObject("linkLabelVisit.Font")));
			this.linkLabelVisit.Image = ((System.Drawing.Image)(resources.GetObject("linkLabelVisit.Image")));
			this.linkLabelVisit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabelVisit.ImageAlign")));
			this.linkLabelVisit.ImageIndex = ((int)(resources.GetObject("linkLabelVisit.ImageIndex")));
			this.linkLabelVisit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkLabelVisit.ImeMode")));
			this.linkLabelVisit.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkLabelVisit.LinkArea")));
			this.linkLabelVisit.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.linkLabelVisit.Location = ((System.Drawing.Point)(resources.GetObject("linkLabelVisit.Location")));
			this.linkLabelVisit.Name = "linkLabelVisit";
			this.linkLabelVisit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkLabelVisit.RightToLeft")));
			this.linkLabelVisit.Size = ((System.Drawing.Size)(resources.GetObject("linkLabelVisit.Size")));
			this.linkLabelVisit.TabIndex = ((int)(resources.GetObject("linkLabelVisit.TabIndex")));
			this.linkLabelVisit.TabStop = true;
			this.linkLabelVisit.Text = resources.GetString("linkLabelVisit.Text");
			this.linkLabelVisit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkLabelVisit.TextAlign")));
			this.linkLabelVisit.Visible = ((bool)(resources.GetObject("linkLabelVisit.Visible")));
			this.linkLabelVisit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelVisit_LinkClicked);
			// 
			// buttonClose
			// 
			this.buttonClose.AccessibleDescription = resources.GetString("buttonClose.AccessibleDescription");
			this.buttonClose.AccessibleName = resources.GetString("buttonClose.AccessibleName");
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonClose.Anchor")));
			this.buttonClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.BackgroundImage")));
			this.buttonClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonClose.Dock")));
			this.buttonClose.Enabled = ((bool)(resources.GetObject("buttonClose.Enabled")));
			this.buttonClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonClose.FlatStyle")));
			this.buttonClose.Font = ((System.Drawing.Font)(resources.GetObject("buttonClose.Font")));
			this.buttonClose.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Image")));
			this.buttonClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClose.ImageAlign")));
			this.buttonClose.ImageIndex = ((int)(resources.GetObject("buttonClose.ImageIndex")));
			this.buttonClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonClose.ImeMode")));
			this.buttonClose.Location = ((System.Drawing.Point)(resources.GetObject("buttonClose.Location")));
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonClose.RightToLeft")));
			this.buttonClose.Size = ((System.Drawing.Size)(resources.GetObject("buttonClose.Size")));
			this.buttonClose.TabIndex = ((int)(resources.GetObject("buttonClose.TabIndex")));
			this.buttonClose.Text = resources.GetString("buttonClose.Text");
			this.buttonClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonClose.TextAlign")));
			this.buttonClose.Visible = ((bool)(resources.GetObject("buttonClose.Visible")));
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// labelPocketBackupVersion
			// 
			this.labelPocketBackupVersion.AccessibleDescription = resources.GetString("labelPocketBackupVersion.AccessibleDescription");
			this.labelPocketBackupVersion.AccessibleName = resources.GetString("labelPocketBackupVersion.AccessibleName");
			this.labelPocketBackupVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelPocketBackupVersion.Anchor")));
			this.labelPocketBackupVersion.AutoSize = ((bool)(resources.GetObject("labelPocketBackupVersion.AutoSize")));
			this.labelPocketBackupVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelPocketBackupVersion.Dock")));
			this.labelPocketBackupVersion.Enabled = ((bool)(resources.GetObject("labelPocketBackupVersion.Enabled")));
			this.labelPocketBackupVersion.Font = ((System.Drawing.Font)(resources.GetObject("labelPocketBackupVersion.Font")));
			this.labelPocketBackupVersion.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelPocketBackupVersion.Image = ((System.Drawing.Image)(resources.GetObject("labelPocketBackupVersion.Image")));
			this.labelPocketBackupVersion.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPocketBackupVersion.ImageAlign")));
			this.labelPocketBackupVersion.ImageIndex = ((int)(resources.GetObject("labelPocketBackupVersion.ImageIndex")));
			this.labelPocketBackupVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelPocketBackupVersion.ImeMode")));
			this.labelPocketBackupVersion.Location = ((System.Drawing.Point)(resources.GetObject("labelPocketBackupVersion.Location")));
			this.labelPocketBackupVersion.Name = "labelPocketBackupVersion";
			this.labelPocketBackupVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelPocketBackupVersion.RightToLeft")));
			this.labelPocketBackupVersion.Size = ((System.Drawing.Size)(resources.GetObject("labelPocketBackupVersion.Size")));
			this.labelPocketBackupVersion.TabIndex = ((int)(resources.GetObject("labelPocketBackupVersion.TabIndex")));
			this.labelPocketBackupVersion.Text = resources.GetString("labelPocketBackupVersion.Text");
			this.labelPocketBackupVersion.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelPocketBackupVersion.TextAlign")));
			this.labelPocketBackupVersion.Visible = ((bool)(resources.GetObject("labelPocketBackupVersion.Visible")));
			// 
			// imageList
			// 
			this.imageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList.ImageSize")));
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = resources.GetString("panel2.AccessibleDescription");
			this.panel2.AccessibleName = resources.GetString("panel2.AccessibleName");
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel2.Anchor")));
			this.panel2.AutoScroll = ((bool)(resources.GetObject("panel2.AutoScroll")));
			this.panel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMargin")));
			this.panel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel2.AutoScrollMinSize")));
			this.panel2.BackColor = System.Drawing.SystemColors.Info;
			this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
			this.panel2.Controls.Add(this.labelCurrentStep);
			this.panel2.Controls.Add(this.labelInfo);
			this.panel2.Controls.Add(this.buttonPrev);
			this.panel2.Controls.Add(this.buttonNext);
			this.panel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel2.Dock")));
			this.panel2.Enabled = ((bool)(resources.GetObject("panel2.Enabled")));
			this.panel2.Font = ((System.Drawing.Font)(resources.GetObject("panel2.Font")));
			this.panel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel2.ImeMode")));
			this.panel2.Location = ((System.Drawing.Point)(resources.GetObject("panel2.Location")));
			this.panel2.Name = "panel2";
			this.panel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel2.RightToLeft")));
			this.panel2.Size = ((System.Drawing.Size)(resources.GetObject("panel2.Size")));
			this.panel2.TabIndex = ((int)(resources.GetObject("panel2.TabIndex")));
			this.panel2.Text = resources.GetString("panel2.Text");
			this.panel2.Visible = ((bool)(resources.GetObject("panel2.Visible")));
			// 
			// labelCurrentStep
			// 
			this.labelCurrentStep.AccessibleDescription = resources.GetString("labelCurrentStep.AccessibleDescription");
			this.labelCurrentStep.AccessibleName = resources.GetString("labelCurrentStep.AccessibleName");
			this.labelCurrentStep.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelCurrentStep.Anchor")));
			this.labelCurrentStep.AutoSize = ((bool)(resources.GetObject("labelCurrentStep.AutoSize")));
			this.labelCurrentStep.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelCurrentStep.Dock")));
			this.labelCurrentStep.Enabled = ((bool)(resources.GetObject("labelCurrentStep.Enabled")));
			this.labelCurrentStep.Font = ((System.Drawing.Font)(resources.GetObject("labelCurrentStep.Font")));
			this.labelCurrentStep.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelCurrentStep.Image = ((System.Drawing.Image)(resources.GetObject("labelCurrentStep.Image")));
			this.labelCurrentStep.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelCurrentStep.ImageAlign")));
			this.labelCurrentStep.ImageIndex = ((int)(resources.GetObject("labelCurrentStep.ImageIndex")));
			this.labelCurrentStep.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelCurrentStep.ImeMode")));
			this.labelCurrentStep.Location = ((System.Drawing.Point)(resources.GetObject("labelCurrentStep.Location")));
			this.labelCurrentStep.Name = "labelCurrentStep";
			this.labelCurrentStep.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelCurrentStep.RightToLeft")));
			this.labelCurrentStep.Size = ((System.Drawing.Size)(resources.GetObject("labelCurrentStep.Size")));
			this.labelCurrentStep.TabIndex = ((int)(resources.GetObject("labelCurrentStep.TabIndex")));
			this.labelCurrentStep.Text = resources.GetString("labelCurrentStep.Text");
			this.labelCurrentStep.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelCurrentStep.TextAlign")));
			this.labelCurrentStep.Visible = ((bool)(resources.GetObject("labelCurrentStep.Visible")));
			// 
			// labelInfo
			// 
			this.labelInfo.AccessibleDescription = resources.GetString("labelInfo.AccessibleDescription");
			this.labelInfo.AccessibleName = resources.GetString("labelInfo.AccessibleName");
			this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelInfo.Anchor")));
			this.labelInfo.AutoSize = ((bool)(resources.GetObject("labelInfo.AutoSize")));
			this.labelInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelInfo.Dock")));
			this.labelInfo.Enabled = ((bool)(resources.GetObject("labelInfo.Enabled")));
			this.labelInfo.Font = ((System.Drawing.Font)(resources.GetObject("labelInfo.Font")));
			this.labelInfo.Image = ((System.Drawing.Image)(resources.GetObject("labelInfo.Image")));
			this.labelInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelInfo.ImageAlign")));
			this.labelInfo.ImageIndex = ((int)(resources.GetObject("labelInfo.ImageIndex")));
			this.labelInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelInfo.ImeMode")));
			this.labelInfo.Location = ((System.Drawing.Point)(resources.GetObject("labelInfo.Location")));
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelInfo.RightToLeft")));
			this.labelInfo.Size = ((System.Drawing.Size)(resources.GetObject("labelInfo.Size")));
			this.labelInfo.TabIndex = ((int)(resources.GetObject("labelInfo.TabIndex")));
			this.labelInfo.Text = resources.GetString("labelInfo.Text");
			this.labelInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelInfo.TextAlign")));
			this.labelInfo.Visible = ((bool)(resources.GetObject("labelInfo.Visible")));
			// 
			// buttonPrev
			// 
			this.buttonPrev.AccessibleDescription = resources.GetString("buttonPrev.AccessibleDescription");
			this.buttonPrev.AccessibleName = resources.GetString("buttonPrev.AccessibleName");
			this.buttonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonPrev.Anchor")));
			this.buttonPrev.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonPrev.BackgroundImage")));
			this.buttonPrev.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonPrev.Dock")));
			this.buttonPrev.Enabled = ((bool)(resources.GetObject("buttonPrev.Enabled")));
			this.buttonPrev.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonPrev.FlatStyle")));
			this.buttonPrev.Font = ((System.Drawing.Font)(resources.GetObject("buttonPrev.Font")));
			this.buttonPrev.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrev.Image")));
			this.buttonPrev.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonPrev.ImageAlign")));
			this.buttonPrev.ImageIndex = ((int)(resources.GetObject("buttonPrev.ImageIndex")));
			this.buttonPrev.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonPrev.ImeMode")));
			this.buttonPrev.Location = ((System.Drawing.Point)(resources.GetObject("buttonPrev.Location")));
			this.buttonPrev.Name = "buttonPrev";
			this.buttonPrev.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonPrev.RightToLeft")));
			this.buttonPrev.Size = ((System.Drawing.Size)(resources.GetObject("buttonPrev.Size")));
			this.buttonPrev.TabIndex = ((int)(resources.GetObject("buttonPrev.TabIndex")));
			this.buttonPrev.Text = resources.GetString("buttonPrev.Text");
			this.buttonPrev.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonPrev.TextAlign")));
			this.buttonPrev.Visible = ((bool)(resources.GetObject("buttonPrev.Visible")));
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.AccessibleDescription = resources.GetString("buttonNext.AccessibleDescription");
			this.buttonNext.AccessibleName = resources.GetString("buttonNext.AccessibleName");
			this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonNext.Anchor")));
			this.buttonNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonNext.BackgroundImage")));
			this.buttonNext.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonNext.Dock")));
			this.buttonNext.Enabled = ((bool)(resources.GetObject("buttonNext.Enabled")));
			this.buttonNext.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonNext.FlatStyle")));
			this.buttonNext.Font = ((System.Drawing.Font)(resources.GetObject("buttonNext.Font")));
			this.buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext.Image")));
			this.buttonNext.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonNext.ImageAlign")));
			this.buttonNext.ImageIndex = ((int)(resources.GetObject("buttonNext.ImageIndex")));
			this.buttonNext.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonNext.ImeMode")));
			this.buttonNext.Location = ((System.Drawing.Point)(resources.GetObject("buttonNext.Location")));
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonNext.RightToLeft")));
			this.buttonNext.Size = ((System.Drawing.Size)(resources.GetObject("buttonNext.Size")));
			this.buttonNext.TabIndex = ((int)(resources.GetObject("buttonNext.TabIndex")));
			this.buttonNext.Text = resources.GetString("buttonNext.Text");
			this.buttonNext.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonNext.TextAlign")));
			this.buttonNext.Visible = ((bool)(resources.GetObject("buttonNext.Visible")));
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// panelSelectSource
			// 
			this.panelSelectSource.AccessibleDescription = resources.GetString("panelSelectSource.AccessibleDescription");
			this.panelSelectSource.AccessibleName = resources.GetString("panelSelectSource.AccessibleName");
			this.panelSelectSource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelSelectSource.Anchor")));
			this.panelSelectSource.AutoScroll = ((bool)(resources.GetObject("panelSelectSource.AutoScroll")));
			this.panelSelectSource.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelSelectSource.AutoScrollMargin")));
			this.panelSelectSource.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelSelectSource.AutoScrollMinSize")));
			this.panelSelectSource.BackColor = System.Drawing.Color.White;
			this.panelSelectSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSelectSource.BackgroundImage")));
			this.panelSelectSource.Controls.Add(this.lvFiles);
			this.panelSelectSource.Controls.Add(this.splitter2);
			this.panelSelectSource.Controls.Add(this.lvDirs);
			this.panelSelectSource.Controls.Add(this.splitter1);
			this.panelSelectSource.Controls.Add(this.lvBackups);
			this.panelSelectSource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelSelectSource.Dock")));
			this.panelSelectSource.Enabled = ((bool)(resources.GetObject("panelSelectSource.Enabled")));
			this.panelSelectSource.Font = ((System.Drawing.Font)(resources.GetObject("panelSelectSource.Font")));
			this.panelSelectSource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelSelectSource.ImeMode")));
			this.panelSelectSource.Location = ((System.Drawing.Point)(resources.GetObject("panelSelectSource.Location")));
			this.panelSelectSource.Name = "panelSelectSource";
			this.panelSelectSource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelSelectSource.RightToLeft")));
			this.panelSelectSource.Size = ((System.Drawing.Size)(resources.GetObject("panelSelectSource.Size")));
			this.panelSelectSource.TabIndex = ((int)(resources.GetObject("panelSelectSource.TabIndex")));
			this.panelSelectSource.Text = resources.GetString("panelSelectSource.Text");
			this.panelSelectSource.Visible = ((bool)(resources.GetObject("panelSelectSource.Visible")));
            this.panelSelectSource.VisibleChanged += new System.EventHandler(this.panelSelectSource_VisibleChanged);
            this.panelSelectSource.Resize += new System.EventHandler(this.panelSelectSource_Resize);
			// 
			// lvFiles
			// 
			this.lvFiles.AccessibleDescription = resources.GetString("lvFiles.AccessibleDescription");
			this.lvFiles.AccessibleName = resources.GetString("lvFiles.AccessibleName");
			this.lvFiles.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvFiles.Alignment")));
			this.lvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvFiles.Anchor")));
			this.lvFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvFiles.BackgroundImage")));
			this.lvFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvFiles.Dock")));
			this.lvFiles.Enabled = ((bool)(resources.GetObject("lvFiles.Enabled")));
			this.lvFiles.Font = ((System.Drawing.Font)(resources.GetObject("lvFiles.Font")));
			this.lvFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvFiles.ImeMode")));
			this.lvFiles.LabelWrap = ((bool)(resources.GetObject("lvFiles.LabelWrap")));
			this.lvFiles.Location = ((System.Drawing.Point)(resources.GetObject("lvFiles.Location")));
			this.lvFiles.Name = "lvFiles";
			this.lvFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvFiles.RightToLeft")));
			this.lvFiles.Size = ((System.Drawing.Size)(resources.GetObject("lvFiles.Size")));
			this.lvFiles.TabIndex = ((int)(resources.GetObject("lvFiles.TabIndex")));
			this.lvFiles.Text = resources.GetString("lvFiles.Text");
			this.lvFiles.Visible = ((bool)(resources.GetObject("lvFiles.Visible")));
			// 
			// splitter2
			// 
			this.splitter2.AccessibleDescription = resources.GetString("splitter2.AccessibleDescription");
			this.splitter2.AccessibleName = resources.GetString("splitter2.AccessibleName");
			this.splitter2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter2.Anchor")));
			this.splitter2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter2.BackgroundImage")));
			this.splitter2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter2.Dock")));
			this.splitter2.Enabled = ((bool)(resources.GetObject("splitter2.Enabled")));
			this.splitter2.Font = ((System.Drawing.Font)(resources.GetObject("splitter2.Font")));
			this.splitter2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter2.ImeMode")));
			this.splitter2.Location = ((System.Drawing.Point)(resources.GetObject("splitter2.Location")));
			this.splitter2.MinExtra = ((int)(resources.GetObject("splitter2.MinExtra")));
			this.splitter2.MinSize = ((int)(resources.GetObject("splitter2.MinSize")));
			this.splitter2.Name = "splitter2";
			this.splitter2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter2.RightToLeft")));
			this.splitter2.Size = ((System.Drawing.Size)(resources.GetObject("splitter2.Size")));
			this.splitter2.TabIndex = ((int)(resources.GetObject("splitter2.TabIndex")));
			this.splitter2.TabStop = false;
			this.splitter2.Visible = ((bool)(resources.GetObject("splitter2.Visible")));
			// 
			// lvDirs
			// 
			this.lvDirs.AccessibleDescription = resources.GetString("lvDirs.AccessibleDescription");
			this.lvDirs.AccessibleName = resources.GetString("lvDirs.AccessibleName");
			this.lvDirs.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvDirs.Alignment")));
			this.lvDirs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvDirs.Anchor")));
			this.lvDirs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvDirs.BackgroundImage")));
			this.lvDirs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvDirs.Dock")));
			this.lvDirs.Enabled = ((bool)(resources.GetObject("lvDirs.Enabled")));
			this.lvDirs.Font = ((System.Drawing.Font)(resources.GetObject("lvDirs.Font")));
			this.lvDirs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvDirs.ImeMode")));
			this.lvDirs.LabelWrap = ((bool)(resources.GetObject("lvDirs.LabelWrap")));
			this.lvDirs.Location = ((System.Drawing.Point)(resources.GetObject("lvDirs.Location")));
			this.lvDirs.Name = "lvDirs";
			this.lvDirs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvDirs.RightToLeft")));
			this.lvDirs.Size = ((System.Drawing.Size)(resources.GetObject("lvDirs.Size")));
			this.lvDirs.TabIndex = ((int)(resources.GetObject("lvDirs.TabIndex")));
			this.lvDirs.Text = resources.GetString("lvDirs.Text");
			this.lvDirs.Visible = ((bool)(resources.GetObject("lvDirs.Visible")));
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
			this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// lvBackups
			// 
			this.lvBackups.AccessibleDescription = resources.GetString("lvBackups.AccessibleDescription");
			this.lvBackups.AccessibleName = resources.GetString("lvBackups.AccessibleName");
			this.lvBackups.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvBackups.Alignment")));
			this.lvBackups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvBackups.Anchor")));
			this.lvBackups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvBackups.BackgroundImage")));
			this.lvBackups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvBackups.Dock")));
			this.lvBackups.Enabled = ((bool)(resources.GetObject("lvBackups.Enabled")));
			this.lvBackups.Font = ((System.Drawing.Font)(resources.GetObject("lvBackups.Font")));
			this.lvBackups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvBackups.ImeMode")));
			this.lvBackups.LabelWrap = ((bool)(resources.GetObject("lvBackups.LabelWrap")));
			this.lvBackups.Location = ((System.Drawing.Point)(resources.GetObject("lvBackups.Location")));
			this.lvBackups.Name = "lvBackups";
			this.lvBackups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvBackups.RightToLeft")));
			this.lvBackups.Size = ((System.Drawing.Size)(resources.GetObject("lvBackups.Size")));
			this.lvBackups.TabIndex = ((int)(resources.GetObject("lvBackups.TabIndex")));
			this.lvBackups.Text = resources.GetString("lvBackups.Text");
			this.lvBackups.Visible = ((bool)(resources.GetObject("lvBackups.Visible")));
			// 
			// panelSelectDestination
			// 
			this.panelSelectDestination.AccessibleDescription = resources.GetString("panelSelectDestination.AccessibleDescription");
			this.panelSelectDestination.AccessibleName = resources.GetString("panelSelectDestination.AccessibleName");
			this.panelSelectDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelSelectDestination.Anchor")));
			this.panelSelectDestination.AutoScroll = ((bool)(resources.GetObject("panelSelectDestination.AutoScroll")));
			this.panelSelectDestination.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelSelectDestination.AutoScrollMargin")));
			this.panelSelectDestination.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelSelectDestination.AutoScrollMinSize")));
			this.panelSelectDestination.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSelectDestination.BackgroundImage")));
			this.panelSelectDestination.Controls.Add(this.panelSelectDestinationBottom);
			this.panelSelectDestination.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelSelectDestination.Dock")));
			this.panelSelectDestination.Enabled = ((bool)(resources.GetObject("panelSelectDestination.Enabled")));
			this.panelSelectDestination.Font = ((System.Drawing.Font)(resources.GetObject("panelSelectDestination.Font")));
			this.panelSelectDestination.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelSelectDestination.ImeMode")));
			this.panelSelectDestination.Location = ((System.Drawing.Point)(resources.GetObject("panelSelectDestination.Location")));
			this.panelSelectDestination.Name = "panelSelectDestination";
			this.panelSelectDestination.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelSelectDestination.RightToLeft")));
			this.panelSelectDestination.Size = ((System.Drawing.Size)(resources.GetObject("panelSelectDestination.Size")));
			this.panelSelectDestination.TabIndex = ((int)(resources.GetObject("panelSelectDestination.TabIndex")));
			this.panelSelectDestination.Text = resources.GetString("panelSelectDestination.Text");
			this.panelSelectDestination.Visible = ((bool)(resources.GetObject("panelSelectDestination.Visible")));
            this.panelSelectDestination.VisibleChanged += new System.EventHandler(this.panelSelectDestination_VisibleChanged);
			// 
			// panelSelectDestinationBottom
			// 
			this.panelSelectDestinationBottom.AccessibleDescription = resources.GetString("panelSelectDestinationBottom.AccessibleDescription");
			this.panelSelectDestinationBottom.AccessibleName = resources.GetString("panelSelectDestinationBottom.AccessibleName");
			this.panelSelectDestinationBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelSelectDestinationBottom.Anchor")));
			this.panelSelectDestinationBottom.AutoScroll = ((bool)(resources.GetObject("panelSelectDestinationBottom.AutoScroll")));
			this.panelSelectDestinationBottom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelSelectDestinationBottom.AutoScrollMargin")));
			this.panelSelectDestinationBottom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelSelectDestinationBottom.AutoScrollMinSize")));
			this.panelSelectDestinationBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSelectDestinationBottom.BackgroundImage")));
			this.panelSelectDestinationBottom.Controls.Add(this.buttonCreateDirectory);
			this.panelSelectDestinationBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelSelectDestinationBottom.Dock")));
			this.panelSelectDestinationBottom.Enabled = ((bool)(resources.GetObject("panelSelectDestinationBottom.Enabled")));
			this.panelSelectDestinationBottom.Font = ((System.Drawing.Font)(resources.GetObject("panelSelectDestinationBottom.Font")));
			this.panelSelectDestinationBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelSelectDestinationBottom.ImeMode")));
			this.panelSelectDestinationBottom.Location = ((System.Drawing.Point)(resources.GetObject("panelSelectDestinationBottom.Location")));
			this.panelSelectDestinationBottom.Name = "panelSelectDestinationBottom";
			this.panelSelectDestinationBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelSelectDestinationBottom.RightToLeft")));
			this.panelSelectDestinationBottom.Size = ((System.Drawing.Size)(resources.GetObject("panelSelectDestinationBottom.Size")));
			this.panelSelectDestinationBottom.TabIndex = ((int)(resources.GetObject("panelSelectDestinationBottom.TabIndex")));
			this.panelSelectDestinationBottom.Text = resources.GetString("panelSelectDestinationBottom.Text");
			this.panelSelectDestinationBottom.Visible = ((bool)(resources.GetObject("panelSelectDestinationBottom.Visible")));
			// 
			// buttonCreateDirectory
			// 
			this.buttonCreateDirectory.AccessibleDescription = resources.GetString("buttonCreateDirectory.AccessibleDescription");
			this.buttonCreateDirectory.AccessibleName = resources.GetString("buttonCreateDirectory.AccessibleName");
			this.buttonCreateDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonCreateDirectory.Anchor")));
			this.buttonCreateDirectory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCreateDirectory.BackgroundImage")));
			this.buttonCreateDirectory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonCreateDirectory.Dock")));
			this.buttonCreateDirectory.Enabled = ((bool)(resources.GetObject("buttonCreateDirectory.Enabled")));
			this.buttonCreateDirectory.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonCreateDirectory.FlatStyle")));
			this.buttonCreateDirectory.Font = ((System.Drawing.Font)(resources.GetObject("buttonCreateDirectory.Font")));
			this.buttonCreateDirectory.Image = ((System.Drawing.Image)(resources.GetObject("buttonCreateDirectory.Image")));
			this.buttonCreateDirectory.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCreateDirectory.ImageAlign")));
			this.buttonCreateDirectory.ImageIndex = ((int)(resources.GetObject("buttonCreateDirectory.ImageIndex")));
			this.buttonCreateDirectory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonCreateDirectory.ImeMode")));
			this.buttonCreateDirectory.Location = ((System.Drawing.Point)(resources.GetObject("buttonCreateDirectory.Location")));
			this.buttonCreateDirectory.Name = "buttonCreateDirectory";
			this.buttonCreateDirectory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonCreateDirectory.RightToLeft")));
			this.buttonCreateDirectory.Size = ((System.Drawing.Size)(resources.GetObject("buttonCreateDirectory.Size")));
			this.buttonCreateDirectory.TabIndex = ((int)(resources.GetObject("buttonCreateDirectory.TabIndex")));
			this.buttonCreateDirectory.Text = resources.GetString("buttonCreateDirectory.Text");
			this.buttonCreateDirectory.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCreateDirectory.TextAlign")));
			this.buttonCreateDirectory.Visible = ((bool)(resources.GetObject("buttonCreateDirectory.Visible")));
            this.buttonCreateDirectory.Click += new System.EventHandler(this.buttonCreateDirectory_Click);
			// 
			// panelOptions
			// 
			this.panelOptions.AccessibleDescription = resources.GetString("panelOptions.AccessibleDescription");
			this.panelOptions.AccessibleName = resources.GetString("panelOptions.AccessibleName");
			this.panelOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelOptions.Anchor")));
			this.panelOptions.AutoScroll = ((bool)(resources.GetObject("panelOptions.AutoScroll")));
			this.panelOptions.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelOptions.AutoScrollMargin")));
			this.panelOptions.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelOptions.AutoScrollMinSize")));
			this.panelOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelOptions.BackgroundImage")));
			this.panelOptions.Controls.Add(this.groupBox2);
			this.panelOptions.Controls.Add(this.groupBox1);
			this.panelOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelOptions.Dock")));
			this.panelOptions.Enabled = ((bool)(resources.GetObject("panelOptions.Enabled")));
			this.panelOptions.Font = ((System.Drawing.Font)(resources.GetObject("panelOptions.Font")));
			this.panelOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelOptions.ImeMode")));
			this.panelOptions.Location = ((System.Drawing.Point)(resources.GetObject("panelOptions.Location")));
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelOptions.RightToLeft")));
			this.panelOptions.Size = ((System.Drawing.Size)(resources.GetObject("panelOptions.Size")));
			this.panelOptions.TabIndex = ((int)(resources.GetObject("panelOptions.TabIndex")));
			this.panelOptions.Text = resources.GetString("panelOptions.Text");
			this.panelOptions.Visible = ((bool)(resources.GetObject("panelOptions.Visible")));
            this.panelOptions.VisibleChanged += new System.EventHandler(this.panelOptions_VisibleChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Controls.Add(this.radioButtonAskIfExists);
			this.groupBox2.Controls.Add(this.radioButtonOverwriteIfExists);
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// radioButtonAskIfExists
			// 
			this.radioButtonAskIfExists.AccessibleDescription = resources.GetString("radioButtonAskIfExists.AccessibleDescription");
			this.radioButtonAskIfExists.AccessibleName = resources.GetString("radioButtonAskIfExists.AccessibleName");
			this.radioButtonAskIfExists.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonAskIfExists.Anchor")));
			this.radioButtonAskIfExists.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonAskIfExists.Appearance")));
			this.radioButtonAskIfExists.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonAskIfExists.BackgroundImage")));
			this.radioButtonAskIfExists.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonAskIfExists.CheckAlign")));
			this.radioButtonAskIfExists.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonAskIfExists.Dock")));
			this.radioButtonAskIfExists.Enabled = ((bool)(resources.GetObject("radioButtonAskIfExists.Enabled")));
			this.radioButtonAskIfExists.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonAskIfExists.FlatStyle")));
			this.radioButtonAskIfExists.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonAskIfExists.Font")));
			this.radioButtonAskIfExists.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonAskIfExists.Image")));
			this.radioButtonAskIfExists.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonAskIfExists.ImageAlign")));
			this.radioButtonAskIfExists.ImageIndex = ((int)(resources.GetObject("radioButtonAskIfExists.ImageIndex")));
			this.radioButtonAskIfExists.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonAskIfExists.ImeMode")));
			this.radioButtonAskIfExists.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonAskIfExists.Location")));
			this.radioButtonAskIfExists.Name = "radioButtonAskIfExists";
			this.radioButtonAskIfExists.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonAskIfExists.RightToLeft")));
			this.radioButtonAskIfExists.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonAskIfExists.Size")));
			this.radioButtonAskIfExists.TabIndex = ((int)(resources.GetObject("radioButtonAskIfExists.TabIndex")));
			this.radioButtonAskIfExists.Text = resources.GetString("radioButtonAskIfExists.Text");
			this.radioButtonAskIfExists.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonAskIfExists.TextAlign")));
			this.radioButtonAskIfExists.Visible = ((bool)(resources.GetObject("radioButtonAskIfExists.Visible")));
			// 
			// radioButtonOverwriteIfExists
			// 
			this.radioButtonOverwriteIfExists.AccessibleDescription = resources.GetString("radioButtonOverwriteIfExists.AccessibleDescription");
			this.radioButtonOverwriteIfExists.AccessibleName = resources.GetString("radioButtonOverwriteIfExists.AccessibleName");
			this.radioButtonOverwriteIfExists.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonOverwriteIfExists.Anchor")));
			this.radioButtonOverwriteIfExists.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonOverwriteIfExists.Appearance")));
			this.radioButtonOverwriteIfExists.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonOverwriteIfExists.BackgroundImage")));
			this.radioButtonOverwriteIfExists.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonOverwriteIfExists.CheckAlign")));
			this.radioButtonOverwriteIfExists.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonOverwriteIfExists.Dock")));
			this.radioButtonOverwriteIfExists.Enabled = ((bool)(resources.GetObject("radioButtonOverwriteIfExists.Enabled")));
			this.radioButtonOverwriteIfExists.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonOverwriteIfExists.FlatStyle")));
			this.radioButtonOverwriteIfExists.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonOverwriteIfExists.Font")));
			this.radioButtonOverwriteIfExists.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonOverwriteIfExists.Image")));
			this.radioButtonOverwriteIfExists.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonOverwriteIfExists.ImageAlign")));
			this.radioButtonOverwriteIfExists.ImageIndex = ((int)(resources.GetObject("radioButtonOverwriteIfExists.ImageIndex")));
			this.radioButtonOverwriteIfExists.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonOverwriteIfExists.ImeMode")));
			this.radioButtonOverwriteIfExists.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonOverwriteIfExists.Location")));
			this.radioButtonOverwriteIfExists.Name = "radioButtonOverwriteIfExists";
			this.radioButtonOverwriteIfExists.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonOverwriteIfExists.RightToLeft")));
			this.radioButtonOverwriteIfExists.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonOverwriteIfExists.Size")));
			this.radioButtonOverwriteIfExists.TabIndex = ((int)(resources.GetObject("radioButtonOverwriteIfExists.TabIndex")));
			this.radioButtonOverwriteIfExists.Text = resources.GetString("radioButtonOverwriteIfExists.Text");
			this.radioButtonOverwriteIfExists.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonOverwriteIfExists.TextAlign")));
			this.radioButtonOverwriteIfExists.Visible = ((bool)(resources.GetObject("radioButtonOverwriteIfExists.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.radioButtonRestoreToOtherLocation);
			this.groupBox1.Controls.Add(this.radioButtonRestoreToOriginalLocation);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// radioButtonRestoreToOtherLocation
			// 
			this.radioButtonRestoreToOtherLocation.AccessibleDescription = resources.GetString("radioButtonRestoreToOtherLocation.AccessibleDescription");
			this.radioButtonRestoreToOtherLocation.AccessibleName = resources.GetString("radioButtonRestoreToOtherLocation.AccessibleName");
			this.radioButtonRestoreToOtherLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonRestoreToOtherLocation.Anchor")));
			this.radioButtonRestoreToOtherLocation.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonRestoreToOtherLocation.Appearance")));
			this.radioButtonRestoreToOtherLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonRestoreToOtherLocation.BackgroundImage")));
			this.radioButtonRestoreToOtherLocation.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonRestoreToOtherLocation.CheckAlign")));
			this.radioButtonRestoreToOtherLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonRestoreToOtherLocation.Dock")));
			this.radioButtonRestoreToOtherLocation.Enabled = ((bool)(resources.GetObject("radioButtonRestoreToOtherLocation.Enabled")));
			this.radioButtonRestoreToOtherLocation.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonRestoreToOtherLocation.FlatStyle")));
			this.radioButtonRestoreToOtherLocation.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonRestoreToOtherLocation.Font")));
			this.radioButtonRestoreToOtherLocation.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonRestoreToOtherLocation.Image")));
			this.radioButtonRestoreToOtherLocation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonRestoreToOtherLocation.ImageAlign")));
			this.radioButtonRestoreToOtherLocation.ImageIndex = ((int)(resources.GetObject("radioButtonRestoreToOtherLocation.ImageIndex")));
			this.radioButtonRestoreToOtherLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonRestoreToOtherLocation.ImeMode")));
			this.radioButtonRestoreToOtherLocation.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonRestoreToOtherLocation.Location")));
			this.radioButtonRestoreToOtherLocation.Name = "radioButtonRestoreToOtherLocation";
			this.radioButtonRestoreToOtherLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonRestoreToOtherLocation.RightToLeft")));
			this.radioButtonRestoreToOtherLocation.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonRestoreToOtherLocation.Size")));
			this.radioButtonRestoreToOtherLocation.TabIndex = ((int)(resources.GetObject("radioButtonRestoreToOtherLocation.TabIndex")));
			this.radioButtonRestoreToOtherLocation.Text = resources.GetString("radioButtonRestoreToOtherLocation.Text");
			this.radioButtonRestoreToOtherLocation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonRestoreToOtherLocation.TextAlign")));
			this.radioButtonRestoreToOtherLocation.Visible = ((bool)(resources.GetObject("radioButtonRestoreToOtherLocation.Visible")));
			// 
			// radioButtonRestoreToOriginalLocation
			// 
			this.radioButtonRestoreToOriginalLocation.AccessibleDescription = resources.GetString("radioButtonRestoreToOriginalLocation.AccessibleDescription");
			this.radioButtonRestoreToOriginalLocation.AccessibleName = resources.GetString("radioButtonRestoreToOriginalLocation.AccessibleName");
			this.radioButtonRestoreToOriginalLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButtonRestoreToOriginalLocation.Anchor")));
			this.radioButtonRestoreToOriginalLocation.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButtonRestoreToOriginalLocation.Appearance")));
			this.radioButtonRestoreToOriginalLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButtonRestoreToOriginalLocation.BackgroundImage")));
			this.radioButtonRestoreToOriginalLocation.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonRestoreToOriginalLocation.CheckAlign")));
			this.radioButtonRestoreToOriginalLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButtonRestoreToOriginalLocation.Dock")));
			this.radioButtonRestoreToOriginalLocation.Enabled = ((bool)(resources.GetObject("radioButtonRestoreToOriginalLocation.Enabled")));
			this.radioButtonRestoreToOriginalLocation.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButtonRestoreToOriginalLocation.FlatStyle")));
			this.radioButtonRestoreToOriginalLocation.Font = ((System.Drawing.Font)(resources.GetObject("radioButtonRestoreToOriginalLocation.Font")));
			this.radioButtonRestoreToOriginalLocation.Image = ((System.Drawing.Image)(resources.GetObject("radioButtonRestoreToOriginalLocation.Image")));
			this.radioButtonRestoreToOriginalLocation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonRestoreToOriginalLocation.ImageAlign")));
			this.radioButtonRestoreToOriginalLocation.ImageIndex = ((int)(resources.GetObject("radioButtonRestoreToOriginalLocation.ImageIndex")));
			this.radioButtonRestoreToOriginalLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButtonRestoreToOriginalLocation.ImeMode")));
			this.radioButtonRestoreToOriginalLocation.Location = ((System.Drawing.Point)(resources.GetObject("radioButtonRestoreToOriginalLocation.Location")));
			this.radioButtonRestoreToOriginalLocation.Name = "radioButtonRestoreToOriginalLocation";
			this.radioButtonRestoreToOriginalLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButtonRestoreToOriginalLocation.RightToLeft")));
			this.radioButtonRestoreToOriginalLocation.Size = ((System.Drawing.Size)(resources.GetObject("radioButtonRestoreToOriginalLocation.Size")));
			this.radioButtonRestoreToOriginalLocation.TabIndex = ((int)(resources.GetObject("radioButtonRestoreToOriginalLocation.TabIndex")));
			this.radioButtonRestoreToOriginalLocation.Text = resources.GetString("radioButtonRestoreToOriginalLocation.Text");
			this.radioButtonRestoreToOriginalLocation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButtonRestoreToOriginalLocation.TextAlign")));
			this.radioButtonRestoreToOriginalLocation.Visible = ((bool)(resources.GetObject("radioButtonRestoreToOriginalLocation.Visible")));
			// 
			// panelSummaryAndGo
			// 
			this.panelSummaryAndGo.AccessibleDescription = resources.GetString("panelSummaryAndGo.AccessibleDescription");
			this.panelSummaryAndGo.AccessibleName = resources.GetString("panelSummaryAndGo.AccessibleName");
			this.panelSummaryAndGo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelSummaryAndGo.Anchor")));
			this.panelSummaryAndGo.AutoScroll = ((bool)(resources.GetObject("panelSummaryAndGo.AutoScroll")));
			this.panelSummaryAndGo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelSummaryAndGo.AutoScrollMargin")));
			this.panelSummaryAndGo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelSummaryAndGo.AutoScrollMinSize")));
			this.panelSummaryAndGo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSummaryAndGo.BackgroundImage")));
			this.panelSummaryAndGo.Controls.Add(this.groupBox3);
			this.panelSummaryAndGo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelSummaryAndGo.Dock")));
			this.panelSummaryAndGo.Enabled = ((bool)(resources.GetObject("panelSummaryAndGo.Enabled")));
			this.panelSummaryAndGo.Font = ((System.Drawing.Font)(resources.GetObject("panelSummaryAndGo.Font")));
			this.panelSummaryAndGo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelSummaryAndGo.ImeMode")));
			this.panelSummaryAndGo.Location = ((System.Drawing.Point)(resources.GetObject("panelSummaryAndGo.Location")));
			this.panelSummaryAndGo.Name = "panelSummaryAndGo";
			this.panelSummaryAndGo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelSummaryAndGo.RightToLeft")));
			this.panelSummaryAndGo.Size = ((System.Drawing.Size)(resources.GetObject("panelSummaryAndGo.Size")));
			this.panelSummaryAndGo.TabIndex = ((int)(resources.GetObject("panelSummaryAndGo.TabIndex")));
			this.panelSummaryAndGo.Text = resources.GetString("panelSummaryAndGo.Text");
			this.panelSummaryAndGo.Visible = ((bool)(resources.GetObject("panelSummaryAndGo.Visible")));
            this.panelSummaryAndGo.VisibleChanged += new System.EventHandler(this.panelSummaryAndGo_VisibleChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = resources.GetString("groupBox3.AccessibleDescription");
			this.groupBox3.AccessibleName = resources.GetString("groupBox3.AccessibleName");
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox3.Anchor")));
			this.groupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox3.BackgroundImage")));
			this.groupBox3.Controls.Add(this.buttonRestore);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.labelActionIfExists);
			this.groupBox3.Controls.Add(this.labelRestoreTo);
			this.groupBox3.Controls.Add(this.buttonShowFiles);
			this.groupBox3.Controls.Add(this.labelFiles);
			this.groupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox3.Dock")));
			this.groupBox3.Enabled = ((bool)(resources.GetObject("groupBox3.Enabled")));
			this.groupBox3.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.Font")));
			this.groupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox3.ImeMode")));
			this.groupBox3.Location = ((System.Drawing.Point)(resources.GetObject("groupBox3.Location")));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox3.RightToLeft")));
			this.groupBox3.Size = ((System.Drawing.Size)(resources.GetObject("groupBox3.Size")));
			this.groupBox3.TabIndex = ((int)(resources.GetObject("groupBox3.TabIndex")));
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = resources.GetString("groupBox3.Text");
			this.groupBox3.Visible = ((bool)(resources.GetObject("groupBox3.Visible")));
			// 
			// buttonRestore
			// 
			this.buttonRestore.AccessibleDescription = resources.GetString("buttonRestore.AccessibleDescription");
			this.buttonRestore.AccessibleName = resources.GetString("buttonRestore.AccessibleName");
			this.buttonRestore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonRestore.Anchor")));
			this.buttonRestore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRestore.BackgroundImage")));
			this.buttonRestore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonRestore.Dock")));
			this.buttonRestore.Enabled = ((bool)(resources.GetObject("buttonRestore.Enabled")));
			this.buttonRestore.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonRestore.FlatStyle")));
			this.buttonRestore.Font = ((System.Drawing.Font)(resources.GetObject("buttonRestore.Font")));
			this.buttonRestore.Image = ((System.Drawing.Image)(resources.GetObject("buttonRestore.Image")));
			this.buttonRestore.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonRestore.ImageAlign")));
			this.buttonRestore.ImageIndex = ((int)(resources.GetObject("buttonRestore.ImageIndex")));
			this.buttonRestore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonRestore.ImeMode")));
			this.buttonRestore.Location = ((System.Drawing.Point)(resources.GetObject("buttonRestore.Location")));
			this.buttonRestore.Name = "buttonRestore";
			this.buttonRestore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonRestore.RightToLeft")));
			this.buttonRestore.Size = ((System.Drawing.Size)(resources.GetObject("buttonRestore.Size")));
			this.buttonRestore.TabIndex = ((int)(resources.GetObject("buttonRestore.TabIndex")));
			this.buttonRestore.Text = resources.GetString("buttonRestore.Text");
			this.buttonRestore.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonRestore.TextAlign")));
			this.buttonRestore.Visible = ((bool)(resources.GetObject("buttonRestore.Visible")));
            this.buttonRestore.Click += new System.EventHandler(this.buttonRestore_Click);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// labelActionIfExists
			// 
			this.labelActionIfExists.AccessibleDescription = resources.GetString("labelActionIfExists.AccessibleDescription");
			this.labelActionIfExists.AccessibleName = resources.GetString("labelActionIfExists.AccessibleName");
			this.labelActionIfExists.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelActionIfExists.Anchor")));
			this.labelActionIfExists.AutoSize = ((bool)(resources.GetObject("labelActionIfExists.AutoSize")));
			this.labelActionIfExists.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelActionIfExists.Dock")));
			this.labelActionIfExists.Enabled = ((bool)(resources.GetObject("labelActionIfExists.Enabled")));
			this.labelActionIfExists.Font = ((System.Drawing.Font)(resources.GetObject("labelActionIfExists.Font")));
			this.labelActionIfExists.Image = ((System.Drawing.Image)(resources.GetObject("labelActionIfExists.Image")));
			this.labelActionIfExists.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelActionIfExists.ImageAlign")));
			this.labelActionIfExists.ImageIndex = ((int)(resources.GetObject("labelActionIfExists.ImageIndex")));
			this.labelActionIfExists.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelActionIfExists.ImeMode")));
			this.labelActionIfExists.Location = ((System.Drawing.Point)(resources.GetObject("labelActionIfExists.Location")));
			this.labelActionIfExists.Name = "labelActionIfExists";
			this.labelActionIfExists.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelActionIfExists.RightToLeft")));
			this.labelActionIfExists.Size = ((System.Drawing.Size)(resources.GetObject("labelActionIfExists.Size")));
			this.labelActionIfExists.TabIndex = ((int)(resources.GetObject("labelActionIfExists.TabIndex")));
			this.labelActionIfExists.Text = resources.GetString("labelActionIfExists.Text");
			this.labelActionIfExists.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelActionIfExists.TextAlign")));
			this.labelActionIfExists.Visible = ((bool)(resources.GetObject("labelActionIfExists.Visible")));
			// 
			// labelRestoreTo
			// 
			this.labelRestoreTo.AccessibleDescription = resources.GetString("labelRestoreTo.AccessibleDescription");
			this.labelRestoreTo.AccessibleName = resources.GetString("labelRestoreTo.AccessibleName");
			this.labelRestoreTo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelRestoreTo.Anchor")));
			this.labelRestoreTo.AutoSize = ((bool)(resources.GetObject("labelRestoreTo.AutoSize")));
			this.labelRestoreTo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelRestoreTo.Dock")));
			this.labelRestoreTo.Enabled = ((bool)(resources.GetObject("labelRestoreTo.Enabled")));
			this.labelRestoreTo.Font = ((System.Drawing.Font)(resources.GetObject("labelRestoreTo.Font")));
			this.labelRestoreTo.Image = ((System.Drawing.Image)(resources.GetObject("labelRestoreTo.Image")));
			this.labelRestoreTo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelRestoreTo.ImageAlign")));
			this.labelRestoreTo.ImageIndex = ((int)(resources.GetObject("labelRestoreTo.ImageIndex")));
			this.labelRestoreTo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelRestoreTo.ImeMode")));
			this.labelRestoreTo.Location = ((System.Drawing.Point)(resources.GetObject("labelRestoreTo.Location")));
			this.labelRestoreTo.Name = "labelRestoreTo";
			this.labelRestoreTo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelRestoreTo.RightToLeft")));
			this.labelRestoreTo.Size = ((System.Drawing.Size)(resources.GetObject("labelRestoreTo.Size")));
			this.labelRestoreTo.TabIndex = ((int)(resources.GetObject("labelRestoreTo.TabIndex")));
			this.labelRestoreTo.Text = resources.GetString("labelRestoreTo.Text");
			this.labelRestoreTo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelRestoreTo.TextAlign")));
			this.labelRestoreTo.Visible = ((bool)(resources.GetObject("labelRestoreTo.Visible")));
			// 
			// buttonShowFiles
			// 
			this.buttonShowFiles.AccessibleDescription = resources.GetString("buttonShowFiles.AccessibleDescription");
			this.buttonShowFiles.AccessibleName = resources.GetString("buttonShowFiles.AccessibleName");
			this.buttonShowFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonShowFiles.Anchor")));
			this.buttonShowFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonShowFiles.BackgroundImage")));
			this.buttonShowFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonShowFiles.Dock")));
			this.buttonShowFiles.Enabled = ((bool)(resources.GetObject("buttonShowFiles.Enabled")));
			this.buttonShowFiles.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonShowFiles.FlatStyle")));
			this.buttonShowFiles.Font = ((System.Drawing.Font)(resources.GetObject("buttonShowFiles.Font")));
			this.buttonShowFiles.Image = ((System.Drawing.Image)(resources.GetObject("buttonShowFiles.Image")));
			this.buttonShowFiles.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonShowFiles.ImageAlign")));
			this.buttonShowFiles.ImageIndex = ((int)(resources.GetObject("buttonShowFiles.ImageIndex")));
			this.buttonShowFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonShowFiles.ImeMode")));
			this.buttonShowFiles.Location = ((System.Drawing.Point)(resources.GetObject("buttonShowFiles.Location")));
			this.buttonShowFiles.Name = "buttonShowFiles";
			this.buttonShowFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonShowFiles.RightToLeft")));
			this.buttonShowFiles.Size = ((System.Drawing.Size)(resources.GetObject("buttonShowFiles.Size")));
			this.buttonShowFiles.TabIndex = ((int)(resources.GetObject("buttonShowFiles.TabIndex")));
			this.buttonShowFiles.Text = resources.GetString("buttonShowFiles.Text");
			this.buttonShowFiles.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonShowFiles.TextAlign")));
			this.buttonShowFiles.Visible = ((bool)(resources.GetObject("buttonShowFiles.Visible")));
			this.buttonShowFiles.Click += new System.EventHandler(this.buttonShowFiles_Click);
			// 
			// labelFiles
			// 
			this.labelFiles.AccessibleDescription = resources.GetString("labelFiles.AccessibleDescription");
			this.labelFiles.AccessibleName = resources.GetString("labelFiles.AccessibleName");
			this.labelFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelFiles.Anchor")));
			this.labelFiles.AutoSize = ((bool)(resources.GetObject("labelFiles.AutoSize")));
			this.labelFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelFiles.Dock")));
			this.labelFiles.Enabled = ((bool)(resources.GetObject("labelFiles.Enabled")));
			this.labelFiles.Font = ((System.Drawing.Font)(resources.GetObject("labelFiles.Font")));
			this.labelFiles.Image = ((System.Drawing.Image)(resources.GetObject("labelFiles.Image")));
			this.labelFiles.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelFiles.ImageAlign")));
			this.labelFiles.ImageIndex = ((int)(resources.GetObject("labelFiles.ImageIndex")));
			this.labelFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelFiles.ImeMode")));
			this.labelFiles.Location = ((System.Drawing.Point)(resources.GetObject("labelFiles.Location")));
			this.labelFiles.Name = "labelFiles";
			this.labelFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelFiles.RightToLeft")));
			this.labelFiles.Size = ((System.Drawing.Size)(resources.GetObject("labelFiles.Size")));
			this.labelFiles.TabIndex = ((int)(resources.GetObject("labelFiles.TabIndex")));
			this.labelFiles.Text = resources.GetString("labelFiles.Text");
			this.labelFiles.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelFiles.TextAlign")));
			this.labelFiles.Visible = ((bool)(resources.GetObject("labelFiles.Visible")));
			// 
			// panelRestore
			// 
			this.panelRestore.AccessibleDescription = resources.GetString("panelRestore.AccessibleDescription");
			this.panelRestore.AccessibleName = resources.GetString("panelRestore.AccessibleName");
			this.panelRestore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelRestore.Anchor")));
			this.panelRestore.AutoScroll = ((bool)(resources.GetObject("panelRestore.AutoScroll")));
			this.panelRestore.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelRestore.AutoScrollMargin")));
			this.panelRestore.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelRestore.AutoScrollMinSize")));
			this.panelRestore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelRestore.BackgroundImage")));
			this.panelRestore.Controls.Add(this.lvRestore);
			this.panelRestore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelRestore.Dock")));
			this.panelRestore.Enabled = ((bool)(resources.GetObject("panelRestore.Enabled")));
			this.panelRestore.Font = ((System.Drawing.Font)(resources.GetObject("panelRestore.Font")));
			this.panelRestore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelRestore.ImeMode")));
			this.panelRestore.Location = ((System.Drawing.Point)(resources.GetObject("panelRestore.Location")));
			this.panelRestore.Name = "panelRestore";
			this.panelRestore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelRestore.RightToLeft")));
			this.panelRestore.Size = ((System.Drawing.Size)(resources.GetObject("panelRestore.Size")));
			this.panelRestore.TabIndex = ((int)(resources.GetObject("panelRestore.TabIndex")));
			this.panelRestore.Text = resources.GetString("panelRestore.Text");
			this.panelRestore.Visible = ((bool)(resources.GetObject("panelRestore.Visible")));
            this.panelRestore.VisibleChanged += new System.EventHandler(this.panelRestore_VisibleChanged);
			// 
			// lvRestore
			// 
			this.lvRestore.AccessibleDescription = resources.GetString("lvRestore.AccessibleDescription");
			this.lvRestore.AccessibleName = resources.GetString("lvRestore.AccessibleName");
			this.lvRestore.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvRestore.Alignment")));
			this.lvRestore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvRestore.Anchor")));
			this.lvRestore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvRestore.BackgroundImage")));
			this.lvRestore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvRestore.Dock")));
			this.lvRestore.Enabled = ((bool)(resources.GetObject("lvRestore.Enabled")));
			this.lvRestore.Font = ((System.Drawing.Font)(resources.GetObject("lvRestore.Font")));
			this.lvRestore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvRestore.ImeMode")));
			this.lvRestore.LabelWrap = ((bool)(resources.GetObject("lvRestore.LabelWrap")));
			this.lvRestore.Location = ((System.Drawing.Point)(resources.GetObject("lvRestore.Location")));
			this.lvRestore.Name = "lvRestore";
			this.lvRestore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvRestore.RightToLeft")));
			this.lvRestore.Size = ((System.Drawing.Size)(resources.GetObject("lvRestore.Size")));
			this.lvRestore.TabIndex = ((int)(resources.GetObject("lvRestore.TabIndex")));
			this.lvRestore.Text = resources.GetString("lvRestore.Text");
			this.lvRestore.Visible = ((bool)(resources.GetObject("lvRestore.Visible")));
			// 
			// imageListFileIcons
			// 
			this.imageListFileIcons.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageListFileIcons.ImageSize")));
			this.imageListFileIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFileIcons.ImageStream")));
			this.imageListFileIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// FormMain
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.panelRestore);
			this.Controls.Add(this.panelSummaryAndGo);
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.panelSelectDestination);
			this.Controls.Add(this.panelSelectSource);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panel1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormMain";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.panel1.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelSelectSource.ResumeLayout(false);
			this.panelSelectDestination.ResumeLayout(false);
			this.panelSelectDestinationBottom.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panelSummaryAndGo.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.panelRestore.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Controllers
		/// <summary>
		/// Step order is source, options, destination (only when restoring to another location),
		/// then summary.
		/// </summary>
		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			// Only one wizard panel is visible at a time and each branch returns. Without the
			// return, the next test would see the panel just shown and advance a second step.
			if (panelSelectSource.Visible)
			{
				// Hiding this panel and showing options raises both VisibleChanged handlers; the
				// options handler then sets the buttons.
				panelSelectSource.Visible = false;
				panelOptions.Visible = true;
				panelSelectDestination.Visible = false;
				panelSummaryAndGo.Visible = false;
				return;
			}

			if (panelOptions.Visible)
			{
				panelSelectSource.Visible = false;
				panelOptions.Visible = false;
				panelSummaryAndGo.Visible = false;
				if (radioButtonRestoreToOtherLocation.Checked)
				{
					panelSelectDestination.Visible = true;
					return;
				}
				panelSummaryAndGo.Visible = true;
				return;
			}

			// From the destination step, Next always leads to the summary.
			if (panelSelectDestination.Visible)
			{
				panelSelectSource.Visible = false;
				panelOptions.Visible =false;
				panelSelectDestination.Visible = false;
				panelSummaryAndGo.Visible = true;
				return;
			}
		}
			
		/// <summary>
		/// Reverses buttonNext_Click, and skips the destination step unless another location was
		/// chosen.
		/// </summary>
		private void buttonPrev_Click(object sender, System.EventArgs e)
		{
			if (panelOptions.Visible)
			{
				panelSelectSource.Visible = true;
				panelOptions.Visible = false;
				panelSelectDestination.Visible = false;
				panelSummaryAndGo.Visible = false;
				return;
			}

			if (panelSelectDestination.Visible)
			{
				panelSelectSource.Visible = false;
				panelOptions.Visible = true;
				panelSelectDestination.Visible = false;
				panelSummaryAndGo.Visible = false;
				return;
			}
			
			if (panelSummaryAndGo.Visible)
			{
				panelSelectSource.Visible = false;
				panelOptions.Visible =false;
				panelSummaryAndGo.Visible = false;
				if (radioButtonRestoreToOtherLocation.Checked)
				{
					panelSelectDestination.Visible = true;
					return;
				}
				panelOptions.Visible =true;
				return;
			}
		}

		

		/// <summary>
		/// Each VisibleChanged handler acts only when its panel becomes visible. The event raised
		/// when the departing panel is hidden is ignored.
		/// </summary>
		private void panelSelectSource_VisibleChanged(object sender, System.EventArgs e)
		{

			if (panelSelectSource.Visible)
			{
				labelCurrentStep.Text = PocketBackup.TextBuilder.GetText("{7CA87729-DDEA-4b00-BDAF-440980F323DE}");
				// Returning to this step keeps earlier choices, so Next reflects the current
				// count.
				if (filesToRestore.Count>0)
				{
					buttonNext.Enabled = true;
				}
				else
				{
					buttonNext.Enabled = false;
				}
				// The first step has no previous step.
				buttonPrev.Enabled = false;
			}
		}

		private void panelSelectDestination_VisibleChanged(object sender, System.EventArgs e)
		{
			if (panelSelectDestination.Visible)
			{
				labelCurrentStep.Text = PocketBackup.TextBuilder.GetText("{0D1296F4-717E-40f0-98CA-78C4014CEA30}");
				buttonPrev.Enabled = true;
				// Next and Create need a selected node, because later steps read SelectedNode.
				if (tvDest.SelectedNode!=null)
				{
					buttonNext.Enabled = true;
					buttonCreateDirectory.Enabled = true;
				}
				else
				{
					buttonNext.Enabled = false;
					buttonCreateDirectory.Enabled = false;
				}

			}
		}
		
		/// <summary>
		/// Options always allow Next, because both radio groups get a default in the constructor.
		/// </summary>
		private void panelOptions_VisibleChanged(object sender, System.EventArgs e)
		{
			if (panelOptions.Visible)
			{
				labelCurrentStep.Text = PocketBackup.TextBuilder.GetText("{FAC709F5-FEDF-4b23-9DC8-AD1FE1BE7F02}");
				buttonPrev.Enabled = true;
				buttonNext.Enabled = true;
			}
		}

		private void panelSummaryAndGo_VisibleChanged(object sender, System.EventArgs e)
		{
			// The summary texts are rebuilt each time the panel shows, so options changed via Prev
			// appear on the next visit.
			if (panelSummaryAndGo.Visible)
			{
				if (radioButtonOverwriteIfExists.Checked)
				{
					labelActionIfExists.Text = PocketBackup.TextBuilder.GetText("{1D27A06B-4D54-4336-8DAC-4AFB0F09A395}");
				}
				else
				{
					labelActionIfExists.Text = PocketBackup.TextBuilder.GetText("{39900E2E-A51F-48e0-988B-3F3EBCED7188}");
				}
				if (radioButtonRestoreToOriginalLocation.Checked)
				{
					labelRestoreTo.Text = PocketBackup.TextBuilder.GetText("{2F6D9FA3-F30B-4cc3-949F-EAF94D5DF914}");
				}
				else
				{
					// SelectedNode is non-null here, because the destination step enables Next
					// only when a node is selected.
					labelRestoreTo.Text = tvDest.SelectedNode.FullPath;
				}
				// The count covers every folder of the chosen backup.
				labelFiles.Text =  string.Format(PocketBackup.TextBuilder.GetText("{1568F579-980F-4d63-B7A9-8788263EBFC5}"), filesToRestore.Count.ToString()); 
				
				labelCurrentStep.Text  = PocketBackup.TextBuilder.GetText("{1FBF401D-71BE-48e4-8581-276BB53AB621}");

				buttonPrev.Enabled = true;
				// The wizard ends here; the restore is started by buttonRestore, not by Next.
				buttonNext.Enabled = false;
			}
		}

		private void tvDest_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// A chosen destination node enables Next and Create.
			if (tvDest.SelectedNode != null)
			{
				buttonNext.Enabled = true;
				buttonCreateDirectory.Enabled = true;
			}
			else
			{
				buttonNext.Enabled = false;
				buttonCreateDirectory.Enabled = true;
			}
		}

		/// <summary>
		/// Shows the device filenames, which are the hashtable values, sorted with the default
		/// comparer under the en-US culture set in Main. An empty selection shows an empty message.
		/// </summary>
		private void buttonShowFiles_Click(object sender, System.EventArgs e)
		{
			ArrayList files = new ArrayList(filesToRestore.Values);
			files.Sort();
			MessageBox.Show(this, string.Join("\n", (string[])files.ToArray(typeof(string))), "PocketRestore");
		}


		private void buttonCreateDirectory_Click(object sender, System.EventArgs e)
		{
			// LabelEdit must be on before BeginEdit below, and tvDest_AfterLabelEdit turns it off
			// again. The device directory is created only after the edit ends.
			tvDest.LabelEdit = true;
			// The new folder is added under the selected node. The button is enabled only when a
			// node is selected.
			TreeNode newNode =new TreeNode(PocketBackup.TextBuilder.GetText("{907A51C2-8916-48c9-9D2F-84C2C52DADDF}"));
			tvDest.SelectedNode.Nodes.Add(newNode);
			newNode.EnsureVisible();
			newNode.BeginEdit();
		}

		/// <summary>
		/// With SelectedNode.FullPath "A\B" and label "C", newdir becomes "A\B\C".
		/// </summary>
		private void tvDest_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			e.Node.EndEdit(false);
			// The edited node is not selected, so SelectedNode is still its parent and the path is
			// parent path plus the new label.
			// A null Label (default name kept, or the edit cancelled) leaves the node's text as the name.
			string newdir = tvDest.SelectedNode.FullPath + @"\" + (e.Label == null ? e.Node.Text : e.Label);
			tvDest.LabelEdit = false;
			try
			{
				// Any exception from the device call is shown together with the attempted path.
				rapi.CreateDeviceDirectory(newdir);
			}
			catch(Exception ex)
			{
				string msg = string.Format(PocketBackup.TextBuilder.GetText("{2DD03202-1020-40ac-9153-91D829AB5EBC}"), newdir, ex.Message);  // Can't create directory {0}: {1}
				MessageBox.Show(msg, "PocketRestore", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void panelSelectSource_Resize(object sender, System.EventArgs e)
		{
			
			// Each list takes 30% of the panel width, e.g. 600 px gives 180 px each.
			lvBackups.Width = (int)(panelSelectSource.Width * 0.3);
			lvDirs.Width = (int)(panelSelectSource.Width * 0.3);
			lvFiles.Width = (int)(panelSelectSource.Width * 0.3);
		}

		/// <summary>
		/// Switches to the progress panel, builds its columns and starts Restore on a worker
		/// thread. The form stays responsive while the callbacks fill lvRestore.
		/// </summary>
		private void buttonRestore_Click(object sender, System.EventArgs e)
		{
			panelRestore.Dock = DockStyle.Fill;

			panelSelectSource.Visible = false;
			panelSelectDestination.Visible = false;
			panelOptions.Visible = false;
			panelSummaryAndGo.Visible = false;
			panelRestore.Visible = true;

			lvRestore.View = System.Windows.Forms.View.Details;
			lvRestore.FullRowSelect = true;
			lvRestore.Dock = DockStyle.Fill;
			lvRestore.SmallImageList = imageListFileIcons; 		

			// Columns take 60%, 10% and 20% of the list width, e.g. 500 px gives 300, 50 and 100
			// px.
			lvRestore.Columns.Add(PocketBackup.TextBuilder.GetText("{EAF5809E-788C-4aa1-BAC3-C4CC94891D81}"), (int)(lvRestore.Width * 0.6), HorizontalAlignment.Left);  //Filename
			lvRestore.Columns.Add(PocketBackup.TextBuilder.GetText("{221670F9-ADF7-40a6-8608-05CAE1309CE2}"), (int)(lvRestore.Width * 0.1), HorizontalAlignment.Right); //Size
			lvRestore.Columns.Add(PocketBackup.TextBuilder.GetText("{8AA37233-DC81-40f7-9FC5-669BB94521B4}"), (int)(lvRestore.Width * 0.2), HorizontalAlignment.Left); //Error


			// An empty string is passed when no destination node is selected.
			string devicedir = "";
			if (tvDest.SelectedNode!=null)
			{
				devicedir = tvDest.SelectedNode.FullPath;
			}

			try
			{
				// The overwrite flag is true only for the overwrite option; the ask-if-exists
				// choice is passed as false.
				Restore r = new Restore(rapi, deviceConfig, filesToRestore, radioButtonOverwriteIfExists.Checked, devicedir);

				// The callbacks are set before the thread starts, so no event from DoRestore can
				// arrive without a handler.
				r.onRestoreDone = new Restore.OnRestoreDoneDelegate(onRestoreDone);
				r.onBeforeCopy = new Restore.OnBeforeCopyDelegate(onBeforeCopy);
				r.onAfterCopy = new Restore.OnAfterCopyDelegate(onAfterCopy);
				r.onCopyError = new Restore.OnCopyErrorDelegate(onErrorCopy);

				// The copy runs on its own background thread with the same en-US culture as Main.
				// It does not keep the process alive after the form closes.
				Thread tRestore = new Thread(new ThreadStart(r.DoRestore));
				tRestore.CurrentCulture = new System.Globalization.CultureInfo("en-US",true);
				tRestore.CurrentUICulture = new System.Globalization.CultureInfo("en-US",true);
				tRestore.Name = "Restore";
				tRestore.IsBackground = true;
				tRestore.Start();
			}
			catch(Exception ex)
			{
				// Only exceptions from building Restore or starting the thread land here. Anything
				// DoRestore throws happens on its own thread and is not caught by this block.
				string msg = string.Format(PocketBackup.TextBuilder.GetText("{3859A5EF-AD77-4193-B5F4-1613A06B13C6}"), ex.Message);  //Can't start restore: {0}
				MessageBox.Show(this, msg, "PocketRestore", MessageBoxButtons.OK, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}

		// Restore calls these on its own thread; each runs again on the window's thread, and the
		// restore waits for it, so the controls and lvi are only touched there, one file after another.
		private void onRestoreDone()
		{
			if (InvokeRequired)
			{
				Invoke(new Restore.OnRestoreDoneDelegate(onRestoreDone));
				return;
			}
			string msg = PocketBackup.TextBuilder.GetText("{56EA5049-7249-4ef9-A51D-EA5DFC71613D}"); //Restore done.
			MessageBox.Show(msg,"PocketRestore" ,MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			// labelInfo keeps the done text after the dialog closes.
			labelInfo.Text = msg;
		}
		
		private void onBeforeCopy(string file, long size)
		{
			if (InvokeRequired)
			{
				Invoke(new Restore.OnBeforeCopyDelegate(onBeforeCopy), file, size);
				return;
			}
			// lvi keeps the row of the file being copied. onAfterCopy and onErrorCopy update that
			// row, so copies are reported one at a time in order.
			lvi = new ListViewItem();
			lvi.Text = file;
			// The folder icons are reused as status: ClosedFolder while copying, OpenedFolder when
			// done, File on error.
			lvi.ImageIndex = (int )Icons.ClosedFolder;
			// Subitem 1 holds the size as passed in; subitem 2 is the error column, left blank
			// until onErrorCopy fills it.
			lvi.SubItems.Add(size.ToString());
			lvi.SubItems.Add("");
			// Inserting at index 0 keeps the newest file on top.
			lvRestore.Items.Insert(0, lvi);
			// Refresh repaints the new row at once, before control returns to the restore thread.
			lvRestore.Refresh();
		}
		
		private void onAfterCopy(string file)
		{
			if (InvokeRequired)
			{
				Invoke(new Restore.OnAfterCopyDelegate(onAfterCopy), file);
				return;
			}
			// lvi is the row that onBeforeCopy made for this file; the file argument is not
			// compared here.
			lvi.ImageIndex = (int )Icons.OpenedFolder;
			lvRestore.Refresh();
		}

		private void onErrorCopy(string file, Exception ex)
		{
			if (InvokeRequired)
			{
				Invoke(new Restore.OnCopyErrorDelegate(onErrorCopy), file, ex);
				return;
			}
			// A copy that fails before it starts, such as for a missing backup file, gets its row here.
			if (lvi == null || lvi.Text != file) onBeforeCopy(file, 0);
			lvi.ImageIndex = (int )Icons.File;
			lvi.SubItems[2].Text = ex.Message; //Item 2 is third subitem for ListViewItem: Err.Msg
			lvRestore.Refresh();
		}


		private void panelRestore_VisibleChanged(object sender, System.EventArgs e)
		{
			if (panelRestore.Visible)
			{
				// No step navigation is possible once the restore has started.
				labelCurrentStep.Text = PocketBackup.TextBuilder.GetText("{CD324BD5-9C56-41f2-803A-BCDD3B6D56D4}");
				buttonNext.Enabled = false;
				buttonPrev.Enabled = false;
				// Disabling Restore stops a second run, which would also add the columns again.
				buttonRestore.Enabled = false;
			}
		}
		#endregion

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void linkLabelVisit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// A failure to open the link is ignored.
				System.Diagnostics.Process.Start(linkLabelVisit.Text);
			}
		    
			catch{}
			
		}
		
		

	}
}
