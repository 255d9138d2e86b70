/*
 * Lets the user pick a file by browsing a directory tree that starts at the storage root, listing
 * the chosen directory's files sorted by name and filtered by a wildcard pattern. A BuildUI
 * overload must run first: it either scans storage into the tree or reuses a node array, then
 * lists the root's files. Selecting a tree node records its path and relists files, and selecting
 * a file combines that path with the file name into Filename, which the host reads. Nodes holds a
 * copy of the top-level tree nodes for the host to pass to a later BuildUI call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;

namespace MimeVik
{
    public class FileFinder : UserControl
    {
        private System.ComponentModel.IContainer components;

        private TreeView trvDevice;
        private ListBox lstFiles;
        /// <summary>
        /// Becomes true after the first full storage scan, so later BuildUI calls only reset the
        /// tree instead of scanning again.
        /// </summary>
        private bool Loaded=false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.trvDevice = new System.Windows.Forms.TreeView();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // trvDevice
            // 
            this.trvDevice.Location = new System.Drawing.Point(0, 0);
            this.trvDevice.Name = "trvDevice";
            this.trvDevice.Size = new System.Drawing.Size(240, 157);
            this.trvDevice.TabIndex = 0;
            this.trvDevice.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvDevice_AfterSelect);
            // 
            // lstFiles
            // 
            this.lstFiles.Location = new System.Drawing.Point(0, 154);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(240, 114);
            this.lstFiles.TabIndex = 1;
            this.lstFiles.SelectedIndexChanged += new System.EventHandler(this.lstFiles_SelectedIndexChanged);
            // 
            // FileFinder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.trvDevice);
            this.Name = "FileFinder";
            this.Size = new System.Drawing.Size(240, 268);
            this.ResumeLayout(false);

        }   

        /// <summary>
        /// Path of the selected tree node, set on each tree selection and read when a file is
        /// picked.
        /// </summary>
        private string FullPath = "";
        private List<string> _errMsg = new List<string>();
        public FileFinder(string Key)
        {
            // The child controls are created only when Key matches this literal; the parameterless
            // constructor creates none, so BuildUI needs an instance made here.
            if (Key == "02261978")
            { 
                // Required for Windows.Forms Class Composition Designer support
                InitializeComponent();
            }
        }



        public FileFinder()
        {

        }

        /// <summary>
        /// Scans storage only on the first call; any exception is swallowed, but the finally block
        /// still copies the top-level nodes into Nodes and restores the cursor.
        /// </summary>
        public void BuildUI()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (!Loaded)
                {
                    LoadTree();
                }
                else 
                {
                    // On later calls, the tree is returned to the root node, collapsed, and left
                    // unscanned.
                    trvDevice.SelectedNode = trvDevice.Nodes[0];
                    trvDevice.CollapseAll();
                }

                // The file list always starts with the root directory's files, whatever node was
                // chosen before.
                LoadFiles("\\");
            }
            catch { }
            finally
            {
                Nodes = new TreeNode[trvDevice.Nodes.Count];
                trvDevice.Nodes.CopyTo(Nodes, 0);

                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Same as BuildUI(), but first stores the pattern so the root listing already uses it.
        /// </summary>
        public void BuildUI(string Filter)
        {
            this.Filter = Filter;

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (!Loaded)
                {
                    LoadTree();
                }
                else
                {
                    trvDevice.SelectedNode = trvDevice.Nodes[0];
                    trvDevice.CollapseAll();
                }

                LoadFiles("\\");
            }
            catch { }
            finally
            {
                Nodes = new TreeNode[trvDevice.Nodes.Count];
                trvDevice.Nodes.CopyTo(Nodes, 0);

                Cursor.Current = Cursors.Default;
            }

        }        

        /// <summary>
        /// Fills the tree from a supplied node array, such as Nodes, with no storage scan and no
        /// exception handling, so DeviceNodes must be non-empty for Nodes[0] to exist.
        /// </summary>
        public void BuildUI(TreeNode[] DeviceNodes)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            // Saved nodes still belong to the tree that built them, so this tree takes copies.
            foreach (TreeNode node in DeviceNodes)
                trvDevice.Nodes.Add((TreeNode)node.Clone());
            trvDevice.SelectedNode = trvDevice.Nodes[0];
            trvDevice.CollapseAll();

            LoadFiles("\\");

            Nodes = new TreeNode[trvDevice.Nodes.Count];
            trvDevice.Nodes.CopyTo(Nodes, 0);
            Cursor.Current = Cursors.Default;
        }

        public void BuildUI(TreeNode[] DeviceNodes, string Filter)
        {
            this.Filter = Filter;
            Cursor.Current = Cursors.WaitCursor;

            foreach (TreeNode node in DeviceNodes)
                trvDevice.Nodes.Add((TreeNode)node.Clone());
            trvDevice.SelectedNode = trvDevice.Nodes[0];
            trvDevice.CollapseAll();

            LoadFiles("\\");

            Nodes = new TreeNode[trvDevice.Nodes.Count];
            trvDevice.Nodes.CopyTo(Nodes, 0);
            Cursor.Current = Cursors.Default;
        }

        private void LoadTree()
        {
            // Device paths start at "\\", the storage root, which is opened under the working directory.
            DirectoryInfo di = new DirectoryInfo(".\\".Replace('\\', Path.DirectorySeparatorChar));
            // The root node "\\" is the first top-level node, and each root directory is added as
            // its top-level sibling rather than as its child.
            trvDevice.Nodes.Add("\\");

            ArrayList SortedDir = new ArrayList();

            foreach (DirectoryInfo d in di.GetDirectories())
                SortedDir.Add(d);

            SortedDir.Sort(new DirComparer());

            foreach (DirectoryInfo d in SortedDir)
            {
                // A node is recursed into only when its directory has subdirectories, which keeps
                // leaf directories as childless nodes.
                trvDevice.Nodes.Add(d.Name);
                // Will produce UnAuthorized Access Exception
                
                try
                {
                    DirectoryInfo[] sd = d.GetDirectories();
                    if ((sd != null) && (sd.Length > 0))
                        LoadTree(trvDevice.Nodes[trvDevice.Nodes.Count - 1]);
                    
                }
                catch{}               
            }

            trvDevice.SelectedNode = trvDevice.Nodes[0];

            Loaded=true;
        }

        /// <summary>
        /// Adds the sorted subdirectories of the node's directory as its children, recursing the
        /// same way; an error at any level leaves that branch partly filled.
        /// </summary>
        private void LoadTree(TreeNode node)
        {
            // The node's FullPath joins node texts with the tree's separator, so a child of
            // top-level "Windows" becomes "Windows\\Fonts".
            DirectoryInfo di = new DirectoryInfo((".\\" + node.FullPath).Replace('\\', Path.DirectorySeparatorChar));
            ArrayList dirList = new ArrayList();

            try
            {
                foreach (DirectoryInfo d in di.GetDirectories())
                    dirList.Add(d);

                dirList.Sort(new DirComparer());

                foreach (DirectoryInfo d in dirList)
                {
                    node.Nodes.Add(d.Name);

                    try
                    {
                        DirectoryInfo[] sd = d.GetDirectories();
                        if ((sd != null) && (sd.Length > 0))
                            LoadTree(node.Nodes[node.Nodes.Count - 1]);
                    }
                    catch (Exception)
                    { }

                }
            }
            catch(Exception)
            { }
        }

        public class DirComparer : IComparer
        {
            public DirComparer() { }
            
            #region IComparer Members

            public int Compare(object x, object y)
            {
                if (x == null || y == null)
                    return -1;

                DirectoryInfo dix = (DirectoryInfo)x;
                DirectoryInfo diy = (DirectoryInfo)y;

                if (dix == null && diy == null)
                    return 0;

                // Orders by the directory Name with string.CompareTo, which compares by the
                // current culture.
                return dix.Name.CompareTo(diy.Name);
            }
            #endregion
        }

        /// <summary>
        /// The default "*.*" lists every file until Filter is set.
        /// </summary>
        private string _Filter="*.*";

        /// <summary>
        /// A new Filter takes effect only at the next listing, such as a tree selection or BuildUI
        /// call.
        /// </summary>
        public string Filter
        {
            get { return _Filter; }
            set { _Filter = value; }
        }

        /// <summary>
        /// The list is cleared before reading, so a failed read leaves it empty rather than showing
        /// the previous directory's files.
        /// </summary>
        private void LoadFiles(string Path)
        {
            Cursor.Current = Cursors.WaitCursor;

            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo((".\\" + Path).Replace('\\', System.IO.Path.DirectorySeparatorChar));

            lstFiles.Items.Clear();

            ArrayList SortedFiles = new ArrayList();

            try
            {

                foreach (System.IO.FileInfo fi in di.GetFiles(Filter))
                    SortedFiles.Add(fi);

                SortedFiles.Sort(new FileComparer());

                foreach (System.IO.FileInfo fi in SortedFiles)
                    lstFiles.Items.Add(fi.Name);
            }
            catch { }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            
        }

        public class FileComparer : IComparer
        {
            public FileComparer() { }

            #region IComparer Members

            /// <summary>
            /// Orders files by Name with a culture-based string comparison, in the same way as
            /// DirComparer.
            /// </summary>
            public int Compare(object x, object y)
            {
                if (x == null || y == null)
                    return -1;

                FileInfo fix = (FileInfo)x;
                FileInfo fiy = (FileInfo)y;

                if (fix == null && fiy == null)
                    return 0;

                return fix.Name.CompareTo(fiy.Name);
            }
            #endregion
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }
        
        #region Interface Methods

        /// <summary>
        /// Relists files for the selected node and keeps its path for building Filename.
        /// </summary>
        private void trvDevice_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LoadFiles(trvDevice.SelectedNode.FullPath);
            FullPath = trvDevice.SelectedNode.FullPath;
        }

        private string _Filename = "";
        public string Filename
        {
            get { return _Filename; }
            set { _Filename = value; }
        }



        private TreeNode[] _Nodes;

        public TreeNode[] Nodes
        {
            get { return _Nodes; }
            set { _Nodes = value; }
        }


 
        #endregion
        
        /// <summary>
        /// Clearing the selection does nothing, so Filename keeps the last file picked.
        /// </summary>
        private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstFiles.SelectedItem == null)
                return;

            // The root path already ends in a separator, so "\\" and "a.txt" give "\\a.txt", while
            // "Windows\\Fonts" and "b.ttf" give "\\Windows\\Fonts\\b.ttf".
            if (FullPath == "\\")
                Filename = FullPath + lstFiles.SelectedItem.ToString();
            else
                Filename = "\\" + FullPath + "\\" + lstFiles.SelectedItem.ToString();
        }       

    }
}
