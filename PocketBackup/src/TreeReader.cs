namespace PocketBackup
{
	using System;
	using System.Threading;
	using System.IO;
	using System.Windows.Forms;
	using System.Collections;
	using OpenNETCF.Desktop.Communication;

	/// <summary>
	/// TreeReader initializes a tree with a given directory as root
	/// reading in subdirectories as passing down the tree structure
	/// Its quite fast since it reads in parallel the "subsubdirectories" when expanding
	/// </summary>
	public class TreeReader : TreeView
	{
		/// <summary>Main directory</summary>
		private string mDir;
		private TreeNode RootNode;

		public RAPI Rapi
		{
			get
			{
				return rapi;
			}
			set
			{
				rapi = value;
			}
		}
		private RAPI rapi = null;

		/// <summary>Constructor</summary>
		public TreeReader()
		{
			BeforeExpand += new TreeViewCancelEventHandler( TreeReader_BeforeExpand );
		}

		/// <summary>
		/// Expanding a node reads the children of each visible child in advance, so grandchildren
		/// exist before they are shown and their expand buttons appear; a child read on an earlier
		/// expand is not read again.
		/// </summary>
		protected void TreeReader_BeforeExpand( object sender, TreeViewCancelEventArgs e )
		{
			foreach ( TreeNode Node in e.Node.Nodes )
			{
				if ( Node.Nodes.Count == 0 )
					ReadDir( Node );
			}
		}

		/// <summary>
		/// Main directory property.  When the main directory has been set it will start reading in in a thread
		/// parallel with the main GUI thread
		/// </summary>
		public string MainDirectory
		{
			get { return mDir; }
			set
			{
				mDir = value;
				ReadTree();
			}
		}

		/// <summary>
		/// (Parallel) Thread read a directory on request from the GUI thread
		/// </summary>
		/// <param name="o">Object containing the path, the treenode and the callback function</param>
		private void ReadDir_ThreadFunction( object o )
		{
			try
			{
				TreeInfoArgs TIA = o as TreeInfoArgs;
				TIA.DirList = new ArrayList();

				if ( rapi != null )
				{
					// The path is joined to the pattern without a separator, so Dir has to end in
					// a backslash here; node paths do, since every added node text ends in one.
					FileList fl = rapi.EnumFiles( TIA.Dir + "*.*" );

					if ( fl != null )
					{
						foreach ( FileInformation fi in fl )
						{
							// Every entry with the Directory attribute is listed, also a folder that
							// is Hidden or ReadOnly.
							if ( ( fi.FileAttributes & FileAttribute.Directory ) == FileAttribute.Directory )
							{
								TIA.DirList.Add( fi.FileName );
							}
						}

						// Node updates must run on the GUI thread, so the result is marshalled
						// through BeginInvoke; if the list is null, no callback is made and the
						// node stays empty.
						this.BeginInvoke( TIA.Callback, new object[]{TIA} );
					}
				}
				else
				{
					// Still the directory couldn't be read (e.g. missing rights)
					//	it will be fine anyway...

					string[] dirs = Directory.GetDirectories( TIA.Dir );
					foreach ( string dir in dirs )
					{
						TIA.DirList.Add( dir );
					}

					this.BeginInvoke( TIA.Callback, new object[]{TIA} );
				}
			}
			catch ( UnauthorizedAccessException )
			{
			}
			// A folder that is missing or on a drive that is not ready is left without children too.
			catch ( IOException )
			{
			}
		}

		/// <summary>
		/// Callback function adding the subdirectories to the tree
		/// </summary>
		/// <param name="e"></param>
		private void ReadDir_Callback( TreeInfoArgs e )
		{
			// It could be disposed in the mean time - happens when the tree
			//	is being collapsed abruptly
			if ( e.Node.TreeView != null )
			{
				int l = e.DirList.Count;

				TreeNode[] NodeList = new TreeNode[l];
				for ( int i = 0; i < l; i++ )
				{
					string s = Path.GetFileName( e.DirList[i].ToString() );
					// The trailing backslash makes Node.FullPath, with the default separator,
					// yield a path ending in a backslash, e.g. "C:\Data\" under root "C:".
					s = s + "\\";
					NodeList[i] = new TreeNode( s );
				}
				e.Node.Nodes.AddRange( NodeList );
			}
		}

		/// <summary>
		/// Shortcut function for ReadDir(string,node,callback)
		/// </summary>
		/// <param name="Node">Node to read</param>
		private void ReadDir( TreeNode Node )
		{
			TreeInfoArgs TIA = new TreeInfoArgs( Node.FullPath, Node );
			TIA.Callback = new ReadCompleted( ReadDir_Callback );
			ThreadPool.QueueUserWorkItem(
				new WaitCallback(ReadDir_ThreadFunction), TIA );
		}

		/// <summary>
		/// Shortcut function for reading the tree - the special is
		/// removal of any prior nodes in the root node level and the
		/// callback function.
		/// </summary>
		private void ReadTree()
		{
			// Removal of old root node
			this.Nodes.Clear();

			// Creation of new root node
			RootNode = this.Nodes.Add( mDir.Trim( Path.DirectorySeparatorChar ) );

			TreeInfoArgs TIA = new TreeInfoArgs( mDir, RootNode );
			TIA.Callback = new ReadCompleted( ReadTree_Callback );

			// The read answers through BeginInvoke, which needs a window handle, also when the
			// tree is filled before its form is shown.
			if ( !IsHandleCreated ) CreateHandle();
			ThreadPool.QueueUserWorkItem(
				new WaitCallback(ReadDir_ThreadFunction), TIA );
		}

		private void ReadTree_Callback( TreeInfoArgs e )
		{
			// It could be disposed in the mean time - happens when the tree
			//	is being collapsed abruptly
			if (e.Node.TreeView != null)
			{
				ReadDir_Callback( e );
				// The root is expanded only after its children are added, which also triggers the
				// read-ahead for their subfolders.
				RootNode.Expand();
			}
		}

		public class TreeInfoArgs
		{
			public string	Dir;
			public TreeNode	Node;
			public ReadCompleted Callback;
			public ArrayList DirList;

			/// <summary>Constructor</summary>
			/// <param name="pDir">Directory</param>
			/// <param name="pNode">Node</param>
			public TreeInfoArgs( string pDir, TreeNode pNode )
			{
				Dir = pDir;
				Node = pNode;
			}
		}

		// Delegates
		public delegate void ReadCompleted( TreeInfoArgs e );
	}
}
