using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace PocketRestore
{
	public class TreeViewHelper
	{
		private static ListView lv = null;
		private static TreeView tv = null;
		private	static string devicename = "";
		private	static string rootdir = "";
		public	delegate void OnFileAddedDelegate();

		public	static OnFileAddedDelegate OnFileAdded = null;
		private static SortedList files = new SortedList();

		public TreeViewHelper()
		{
		}

		public static ListView Lv {
			get { return lv; }
			set { lv = value; }
		}

		public static TreeView Tv {
			get { return tv; }
			set { tv = value; }
		}

		public static SortedList Files {
			get { return files; }
			set { files = value; }
		}

		/// <summary>
		/// Walks every descendant of node, adding ticked files to the shared list. A duplicate
		/// desktop name throws and the catch ends the walk silently, so callers clear the list
		/// first.
		/// </summary>
		public static void GetSelected(TreeNode node)
		{
			try {
				foreach(TreeNode tn in node.Nodes) {
					if(tn.Tag is NodeContainer) {
						NodeContainer cont = (NodeContainer)tn.Tag;
						foreach(ListViewItem lvi in cont.Files.Values) {
							if(lvi.Checked==true) {
								FileToRestore restoreFile = (FileToRestore) lvi.Tag;
								files.Add(restoreFile.FilenameOnDesktop, restoreFile.FilenameOnDevice);
							}
						}
					}
					// Recurses into every child even when it has no container, so deeper folders
					// are still visited.
					GetSelected(tn);
				}
			} catch (Exception) {

			}
			if (OnFileAdded != null) {
				OnFileAdded();
			}
		}

		public static void tvSource_AfterSelect(object sender, TreeViewEventArgs e) {
			lv.Items.Clear();
			// A folder marked as denied holds its error text and lists no files.
			if (!(e.Node.Tag is NodeContainer)) return;
			NodeContainer cont = (NodeContainer)e.Node.Tag;
			foreach(ListViewItem lvi in cont.Files.Values) {
				lv.Items.Add(lvi);
			}
		}

		public static void tvSource_AfterCheck(object sender, TreeViewEventArgs e) {
			lv.Items.Clear();
			if (!(e.Node.Tag is NodeContainer)) return;
			NodeContainer cont = (NodeContainer)e.Node.Tag;
			foreach (ListViewItem lvi in cont.Files.Values) {
				lvi.Checked = e.Node.Checked;
				lv.Items.Add(lvi);
			}
			foreach(TreeNode tn in e.Node.Nodes) {
				tn.Checked = e.Node.Checked;
			}
			files.Clear();
			// The whole selection is rebuilt from the root after each tick, because setting child
			// Checked above fires this handler again for each child.
			TreeViewHelper.GetSelected(Tv.Nodes[0]);
		}
		
		public static void BuildTree(string path, string name) 
		{
			devicename = name;
			rootdir = path.TrimEnd('\\', '/');
			build(path, null);
		}

		private static string niceDir(string dir)
		{
			// Cuts everything up to and including the device name, e.g. "C:\Backup\Dev1\Docs" with
			// name "Dev1" gives "\Docs". If the name is absent, IndexOf gives -1 and the cut
			// starts at Length-1.
			int start = dir.ToLower().IndexOf(devicename.ToLower());
			start = start + devicename.Length;
			string niceDir = dir.Substring(start);
			return niceDir;
		}

		private static void build(string dir, TreeNode baseNode) 
		{
			if (baseNode == null) {
				baseNode = new TreeNode();
				baseNode.Text = devicename;
				baseNode.Tag = dir;
				tv.Nodes.Add(baseNode);
			}
			try {
				// Each folder reads its own files here, so a folder that can't be read is the one
				// marked below, and its siblings are still read.
				getFiles(baseNode);
				string[] dirs = Directory.GetDirectories(dir);
				foreach (string subDir in dirs) {
					TreeNode node = new TreeNode();
					node.Text = niceDir(subDir);
                    // Keeps only the last segment, including its leading backslash, as the node
                    // text; Mono gives the last separator as '/'.
                    node.Text = "\\" + node.Text.Substring(node.Text.LastIndexOfAny(new char[] {'\\', '/'}) + 1);
					node.Tag = subDir;
					
					baseNode.Nodes.Add(node);
					build(subDir, node);
				}
			} catch (Exception ex) {
				// An unreadable folder is marked in red and its Tag becomes the error text, so
				// the handlers and GetSelected pass over this node.
				baseNode.Text = baseNode.Text + " (Zugriff verweigert)";
				baseNode.Tag = ex.Message;
				baseNode.ForeColor = Color.Red;
				baseNode.ImageIndex = 0;
				baseNode.SelectedImageIndex = 0;
			}
		}

		private static void getFiles(TreeNode node) 
		{
			string path = node.Tag.ToString();
			NodeContainer cont = new NodeContainer();
			cont.Dir = path;
			cont.Files = new Hashtable();
			string[] files = Directory.GetFiles(path, "*.*");
			foreach (string file in files) {
                FileInfo finfo = new FileInfo(file);
				ListViewItem lvi = new ListViewItem(finfo.Name);
				// Only nodes holding files get a trailing backslash in their text.
				if (!node.Text.EndsWith("\\")) node.Text = node.Text + "\\";

				FileToRestore fileToRestore = new FileToRestore();
				fileToRestore.Filename = finfo.Name;
				fileToRestore.FilenameOnDesktop = file;
				// The device path is the folder's path below the backup folder, e.g. "\My Documents\sub\".
				fileToRestore.FilenameOnDevice = path.Substring(rootdir.Length).Replace('/', '\\') + "\\" + finfo.Name;

				lvi.Tag = fileToRestore;
				lvi.SubItems.Add(finfo.Length.ToString());
				lvi.SubItems.Add(finfo.LastWriteTime.ToString());
				cont.Files.Add(lvi.Tag, lvi);
			}
			// Tag changes from the folder path to the container once the files are collected.
			node.Tag = cont;
		}
	}

	public class FileToRestore
	{
		private string	filename;
		private string	filenameOnDevice;
		private string	filenameOnDesktop;

		public string Filename {
			get { return filename; }
			set { filename = value; }
		}

		public string FilenameOnDevice {
			get { return filenameOnDevice; }
			set { filenameOnDevice = value; }
		}

		public string FilenameOnDesktop {
			get { return filenameOnDesktop; }
			set { filenameOnDesktop = value; }
		}
		public FileToRestore()
		{
		}
	}

	public class NodeContainer 
	{
		private string			dir;
		private Hashtable	files;

		public string Dir {
			get { return dir; }
			set { dir = value; }
		}

		public Hashtable Files {
			get { return files; }
			set { files = value; }
		}

		public NodeContainer()
		{
		}
	}
}
