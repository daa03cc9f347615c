/*
 * These tests drive the restore window and TreeViewHelper against a backup made on a simulated
 * device. The window reads the device's folder tree while the test runs, so the tests pump
 * messages with WaitFor instead of asserting right away. The last test scans the source files for
 * every GetText id and checks that each one has a text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PocketRestore;
using Xunit;

namespace PocketBackup.Tests
{
	public class RestoreWindowTests
	{
		static T Find<T>(Control parent, string name) where T : Control
		{
			// The search goes through all child controls. If no control has that name, indexing
			// the empty result throws and the test fails.
			return (T)parent.Controls.Find(name, true)[0];
		}

		[Fact]
		public void WindowListsBackupsFoldersAndDeviceTree()
		{
			Device device = new Device();
			device.Write(".hidden/h.txt", "hotel");
			device.BackUp();
			DeviceConfig deviceConfig = new DeviceConfig(Device.Name);
			// BackupBasePath ends with a separator. The window finds the backup made above through
			// this path.
			deviceConfig.BackupBasePath = Path.Combine(device.Home, "PocketBackup") + "/";

			using (FormMain form = new FormMain(device.Connect(), deviceConfig))
			{
				// The device tree's first read answers before the window is shown.
				System.Threading.Thread.Sleep(500);
				form.Show();
				ListView lvBackups = Find<ListView>(form, "lvBackups");
				// Each backup is listed by its log name without ".backup".
				Assert.Equal(new[] { "Full " + Device.Today + ".#01" }, lvBackups.Items.Cast<ListViewItem>().Select(i => i.Text));
				// Selecting a backup fills lvDirs with the folders it saved.
				lvBackups.Items[0].Selected = true;
				Assert.Contains(@"\My Documents\sub\", Find<ListView>(form, "lvDirs").Items.Cast<ListViewItem>().Select(i => i.Text));

				TreeView tvDest = form.Controls.Find("panelSelectDestination", true)[0].Controls.OfType<TreeReader>().Single();
				// Waits at most 100 × 20 ms, which is 2 s.
				WaitFor(() => tvDest.Nodes[0].Nodes.Count > 0, 100);
				// Folder nodes end with a backslash, and the hidden folder is listed too.
				Assert.Equal(new[] { @".hidden\", @"My Documents\", @"Windows\" }, tvDest.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(s => s));

				// Expanding the root again reads no subfolder twice.
				TreeNode myDocuments = tvDest.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == @"My Documents\");
				WaitFor(() => myDocuments.Nodes.Count > 0);
				tvDest.Nodes[0].Collapse();
				tvDest.Nodes[0].Expand();
				// A condition that is never true makes WaitFor pump for all 25 tries, about 500
				// ms, so any second read of the same folder would have time to arrive.
				WaitFor(() => false);
				Assert.Equal(new[] { @"sub\" }, myDocuments.Nodes.Cast<TreeNode>().Select(n => n.Text));
			}
		}

		/// <summary>Lets the window handle its messages until done, for at most tries times 20 ms.</summary>
		static void WaitFor(Func<bool> done, int tries = 25)
		{
			// done is checked before each pump, so if it is already true, WaitFor returns without
			// handling any messages.
			for (int i = 0; i < tries && !done(); i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		[Fact]
		public void WizardRestoresTickedFolderIntoANewDeviceFolder()
		{
			Device device = new Device();
			device.BackUp();
			DeviceConfig deviceConfig = new DeviceConfig(Device.Name);
			deviceConfig.BackupBasePath = Path.Combine(device.Home, "PocketBackup") + "/";
			// As under a debugger on Windows, a control touched off its window's thread throws.
			Control.CheckForIllegalCrossThreadCalls = true;
			try
			{
				using (FormMain form = new FormMain(device.Connect(), deviceConfig))
				{
					form.Show();
					Find<ListView>(form, "lvBackups").Items[0].Selected = true;
					Find<ListView>(form, "lvDirs").Items.Cast<ListViewItem>().Single(i => i.Text == @"\My Documents\sub\").Checked = true;
					Button next = Find<Button>(form, "buttonNext");
					// The first Next leads to the choice of location, and the second leads to the
					// destination tree.
					next.PerformClick();
					Find<RadioButton>(form, "radioButtonRestoreToOtherLocation").Checked = true;
					next.PerformClick();

					// A new folder below My Documents keeps its default name.
					TreeView tvDest = form.Controls.Find("panelSelectDestination", true)[0].Controls.OfType<TreeReader>().Single();
					WaitFor(() => tvDest.Nodes[0].Nodes.Count > 0);
					tvDest.SelectedNode = tvDest.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == @"My Documents\");
					Find<Button>(form, "buttonCreateDirectory").PerformClick();
					TreeNode newFolder = tvDest.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "New folder");
					// The new node starts in edit mode. Ending the edit without cancelling keeps
					// its name and creates the folder on the device.
					newFolder.EndEdit(false);
					string created = Path.Combine(device.Root, "My Documents", "New folder");
					Assert.True(Directory.Exists(created));

					tvDest.SelectedNode = newFolder;
					next.PerformClick();
					// The restore ends with its message box, closed here as a user would.
					Timer ok = new Timer();
					ok.Interval = 100;
					// A Forms timer ticks on the window's thread, so it can still close the
					// message box while that box's modal loop is blocking PerformClick.
					ok.Tick += delegate { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray()) box.Close(); };
					ok.Start();
					Find<Button>(form, "buttonRestore").PerformClick();
					Label info = Find<Label>(form, "labelInfo");
					// Waits at most 250 × 20 ms, which is 5 s.
					WaitFor(() => info.Text == "Restore done.", 250);
					ok.Stop();

					Assert.Equal("Restore done.", info.Text);
					// The restore rebuilds the backed-up path below the chosen folder, so
					// sub\b.txt ends up under New folder\My Documents\sub.
					Assert.Equal("bravo", File.ReadAllText(Path.Combine(created, "My Documents", "sub", "b.txt")));
					Assert.Equal(new[] { @"\\My Documents\\New folder\My Documents\sub\b.txt" }, Find<ListView>(form, "lvRestore").Items.Cast<ListViewItem>().Select(i => i.Text));
				}
			}
			finally
			{
				Control.CheckForIllegalCrossThreadCalls = false;
			}
		}

		[Fact]
		public void TreeOfABackupFolderTicksFilesOfNodeAndSubNodesAndMarksAFolderItCannotRead()
		{
			Device device = new Device();
			device.BackUp();
			string backup = Path.Combine(device.Backups, "Full Backups", Device.Today + ".01");
			// With MONO_IOMAP a backslash in a folder's name splits its path, so the folder can't be
			// read, as one without rights on Windows.
			System.Diagnostics.Process.Start("mkdir", "\"" + Path.Combine(backup, "My Documents", "no\\access") + "\"").WaitForExit();
			TreeView tv = new TreeView();
			// Selecting raises AfterSelect once the tree has its window, as in a form; sorted, the
			// folder that can't be read comes before sub.
			tv.CreateControl();
			tv.Sorted = true;
			TreeViewHelper.Tv = tv;
			TreeViewHelper.Lv = new ListView();
			tv.AfterCheck += new TreeViewEventHandler(TreeViewHelper.tvSource_AfterCheck);
			tv.AfterSelect += new TreeViewEventHandler(TreeViewHelper.tvSource_AfterSelect);

			// The root node is named after the device, and the backup's folders are added below
			// it.
			TreeViewHelper.BuildTree(backup, Device.Name);

			TreeNode root = tv.Nodes[0];
			Assert.Equal(Device.Name, root.Text);
			Assert.Equal(new[] { @"\My Documents\", @"\Windows\" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(s => s));
			TreeNode myDocuments = root.Nodes.Cast<TreeNode>().Single(n => n.Text == @"\My Documents\");
			Assert.Equal(new[] { @"\access (Zugriff verweigert)", @"\sub\" }, myDocuments.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(s => s));
			myDocuments.Checked = true;
			// Ticking My Documents also ticks sub, so its own a.txt and sub's b.txt give two
			// files.
			Assert.Equal(2, TreeViewHelper.Files.Count);
			// Files maps each copy's path on the host to its path on the device.
			Assert.Equal(@"\My Documents\a.txt", TreeViewHelper.Files[Path.Combine(backup, "My Documents", "a.txt")]);
			Assert.Equal(@"\My Documents\sub\b.txt", TreeViewHelper.Files[Path.Combine(backup, "My Documents", "sub", "b.txt")]);
			// A folder that can't be read is drawn in red, and selecting it lists no files.
			tv.SelectedNode = myDocuments.Nodes.Cast<TreeNode>().Single(n => n.ForeColor == System.Drawing.Color.Red);
			Assert.Empty(TreeViewHelper.Lv.Items);
		}

		[Fact]
		public void EveryTextTheCodeAsksForIsThere()
		{
			// TrimEnd removes the trailing slash, so each GetDirectoryName call drops a whole
			// folder and top ends up two levels above the output folder.
			string top = Path.GetDirectoryName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')));
			string[] ids = Directory.GetFiles(top, "*.cs", SearchOption.AllDirectories)
				.SelectMany(f => System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(f), "GetText\\(\"(\\{[^}]*\\})\"\\)").Cast<System.Text.RegularExpressions.Match>())
				.Select(m => m.Groups[1].Value).Distinct().ToArray();
			// Requiring more than 30 ids shows that the scan actually found the sources.
			Assert.True(ids.Length > 30);
			// An id that GetText returns unchanged counts as having no text.
			Assert.DoesNotContain(ids, id => TextBuilder.GetText(id) == id);
		}
	}
}
