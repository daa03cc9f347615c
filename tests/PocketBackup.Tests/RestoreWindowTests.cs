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
			// Searches nested controls too. Indexing [0] throws when no control has the name.
			return (T)parent.Controls.Find(name, true)[0];
		}

		[Fact]
		public void WindowListsBackupsFoldersAndDeviceTree()
		{
			Device device = new Device();
			device.BackUp();
			DeviceConfig deviceConfig = new DeviceConfig(Device.Name);
			deviceConfig.BackupBasePath = Path.Combine(device.Home, "PocketBackup") + "/";

			using (FormMain form = new FormMain(device.Connect(), deviceConfig))
			{
				// The device tree's first read answers before the window is shown.
				System.Threading.Thread.Sleep(500);
				form.Show();
				ListView lvBackups = Find<ListView>(form, "lvBackups");
				// Backups are listed by log name without the ".backup" extension.
				Assert.Equal(new[] { "Full " + Device.Today + ".#01" }, lvBackups.Items.Cast<ListViewItem>().Select(i => i.Text));
				// Selecting a backup fills lvDirs with its logged folders.
				lvBackups.Items[0].Selected = true;
				Assert.Contains(@"\My Documents\sub\", Find<ListView>(form, "lvDirs").Items.Cast<ListViewItem>().Select(i => i.Text));

				TreeView tvDest = form.Controls.Find("panelSelectDestination", true)[0].Controls.OfType<TreeReader>().Single();
				for (int i = 0; i < 100 && tvDest.Nodes[0].Nodes.Count == 0; i++)
				{
					// The device tree fills in through the message loop, so this pumps it for at
					// most 100 × 20 ms.
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				// Device-tree nodes end with a backslash but have no leading one, unlike the
				// backup tree's nodes.
				Assert.Equal(new[] { @"My Documents\", @"Windows\" }, tvDest.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(s => s));
			}
		}

		[Fact]
		public void TreeOfABackupFolderTicksFilesOfNodeAndSubNodes()
		{
			Device device = new Device();
			device.BackUp();
			string backup = Path.Combine(device.Backups, "Full Backups", Device.Today + ".01");
			TreeView tv = new TreeView();
			// TreeViewHelper keeps static state. Tv, Lv and the AfterCheck handler must be set
			// before BuildTree, or checking a node fills no Files.
			TreeViewHelper.Tv = tv;
			TreeViewHelper.Lv = new ListView();
			tv.AfterCheck += new TreeViewEventHandler(TreeViewHelper.tvSource_AfterCheck);

			TreeViewHelper.BuildTree(backup, Device.Name);

			TreeNode root = tv.Nodes[0];
			Assert.Equal(Device.Name, root.Text);
			Assert.Equal(new[] { @"\My Documents\", @"\Windows\" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(s => s));
			TreeNode myDocuments = root.Nodes.Cast<TreeNode>().Single(n => n.Text == @"\My Documents\");
			// Child nodes are named relative to their parent.
			Assert.Equal(@"\sub\", myDocuments.Nodes[0].Text);
			myDocuments.Checked = true;
			// Checking My Documents ticks its own a.txt and its sub node's b.txt, which makes 2.
			// Windows stays unticked.
			Assert.Equal(2, TreeViewHelper.Files.Count);
			Assert.Equal(@"\My Documents\a.txt", TreeViewHelper.Files[Path.Combine(backup, "My Documents", "a.txt")]);
			Assert.Contains(Path.Combine(backup, "My Documents", "sub", "b.txt"), TreeViewHelper.Files.Keys.Cast<string>());
		}

		[Fact]
		public void EveryTextTheCodeAsksForIsThere()
		{
			// Trimming the trailing '/' makes each GetDirectoryName drop a whole folder, which
			// goes two levels above the test output.
			string top = Path.GetDirectoryName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')));
			// Collects every literal "{...}" id passed to GetText in the sources found.
			string[] ids = Directory.GetFiles(top, "*.cs", SearchOption.AllDirectories)
				.SelectMany(f => System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(f), "GetText\\(\"(\\{[^}]*\\})\"\\)").Cast<System.Text.RegularExpressions.Match>())
				.Select(m => m.Groups[1].Value).Distinct().ToArray();
			// Guards against the scan finding no sources, which would pass the next check
			// trivially.
			Assert.True(ids.Length > 30);
			// GetText returns the id itself when it has no text for it.
			Assert.DoesNotContain(ids, id => TextBuilder.GetText(id) == id);
		}
	}
}
