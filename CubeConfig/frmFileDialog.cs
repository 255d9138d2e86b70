using System;
using System.Windows.Forms;
using MimeVik;

namespace CubeConfig
{
	/// <summary>
	/// Lets the user pick a file with a FileFinder. Closing the dialog hands back the picked file
	/// through Filename, and the scanned tree through DeviceNodes, so the next dialog need not scan
	/// the storage again.
	/// </summary>
	public class frmFileDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mnuOK;
		private MimeVik.FileFinder fileFinder1;

		public frmFileDialog()
		{
			InitializeComponent();
			fileFinder1.BuildUI();
		}

		public frmFileDialog(string Filter)
		{
			InitializeComponent();
			fileFinder1.BuildUI(Filter);
		}

		public frmFileDialog(TreeNode[] DeviceNodes)
		{
			InitializeComponent();
			fileFinder1.BuildUI(DeviceNodes);
		}

		public frmFileDialog(TreeNode[] DeviceNodes, string Filter)
		{
			InitializeComponent();
			fileFinder1.BuildUI(DeviceNodes, Filter);
		}

		public string Filename
		{
			get { return fileFinder1.Filename; }
		}

		public TreeNode[] DeviceNodes
		{
			get { return fileFinder1.Nodes; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuOK = new System.Windows.Forms.MenuItem();
			this.fileFinder1 = new MimeVik.FileFinder("02261978");
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.mnuOK);
			// 
			// mnuOK
			// 
			this.mnuOK.Text = "OK";
			this.mnuOK.Click += new System.EventHandler(this.mnuOK_Click);
			// 
			// fileFinder1
			// 
			this.fileFinder1.Location = new System.Drawing.Point(0, 0);
			this.fileFinder1.Name = "fileFinder1";
			this.fileFinder1.Size = new System.Drawing.Size(240, 268);
			// 
			// frmFileDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.fileFinder1);
			this.Menu = this.mainMenu1;
			this.Name = "frmFileDialog";
			this.Text = "Open";
			this.ResumeLayout(false);

		}
		#endregion

		private void mnuOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
