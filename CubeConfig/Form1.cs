/*
 * Edits stored app-launcher and animation entries on a form with four tabs: a six-slot app page, a
 * three-slot app page, an animation page and an about page, reading and writing each entry through
 * a DataManager. Choosing a picture slot or side calls SelectApp6 or SelectApp3, which swaps the
 * slot images, records the slot index and reloads that entry into the controls, rebuilding the
 * shortcut list from the DeviceStorage application list kept in arrApps. Save calls UpdateApp,
 * which reads the current tab's controls, turns empty fields into a single space and writes the
 * entry back. Reset only refills the controls with built-in defaults, so nothing is stored until
 * Save. File pickers go through Browse, which shows frmFileDialog and receives its result in the
 * Closing handler through the shared _Filename and DeviceNodes fields.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CubeDAL;

namespace CubeConfig
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tab6App;
		private System.Windows.Forms.TabPage tab3App;
		private System.Windows.Forms.TextBox txt6AppIconPath;
		private System.Windows.Forms.TextBox txt6AppName;
		private System.Windows.Forms.TextBox textBox11;
		private System.Windows.Forms.Button btn6AppIconPath;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem mnuSave;
		private System.Windows.Forms.MenuItem mnuMenu;
		private System.Windows.Forms.Button btn3AppIconPath;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txt3AppIconPath;
		private System.Windows.Forms.TextBox txt3AppName;
		private System.Windows.Forms.TabPage tabAbout;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Button btn6AppIconPress;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txt6AppIconPressPath;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.ComboBox ddlIconType;
		private System.Windows.Forms.PictureBox pic3App2;
		private System.Windows.Forms.PictureBox pic3App1;
		private System.Windows.Forms.PictureBox pic3App3;
		private System.Windows.Forms.ImageList ilApp3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtParam;
		private System.Windows.Forms.PictureBox pic6App2;
		private System.Windows.Forms.PictureBox pic6App4;
		private System.Windows.Forms.PictureBox pic6App1;
		private System.Windows.Forms.PictureBox pic6App6;
		private System.Windows.Forms.PictureBox pic6App3;
		private System.Windows.Forms.PictureBox pic6App5;
		private System.Windows.Forms.ImageList ilApp6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txt6AppParam;
		private System.Windows.Forms.TabPage tabAnimations;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox ddlAnimationTypes;
		private System.Windows.Forms.Label lblImage1;
		private System.Windows.Forms.TextBox txtImage1;
		private System.Windows.Forms.Button btnImage6;
		private System.Windows.Forms.Label lblImage6;
		private System.Windows.Forms.TextBox txtImage6;
		private System.Windows.Forms.Button btnImage5;
		private System.Windows.Forms.Label lblImage5;
		private System.Windows.Forms.TextBox txtImage5;
		private System.Windows.Forms.Button btnImage4;
		private System.Windows.Forms.Label lblImage4;
		private System.Windows.Forms.TextBox txtImage4;
		private System.Windows.Forms.Button btnImage3;
		private System.Windows.Forms.Label lblImage3;
		private System.Windows.Forms.TextBox txtImage3;
		private System.Windows.Forms.Button btnImage2;
		private System.Windows.Forms.Label lblImage2;
		private System.Windows.Forms.TextBox txtImage2;
		private System.Windows.Forms.Button btnImage1;
		/// <summary>
		/// Filled by theform_Closing each time the file dialog closes and read back by both Browse
		/// overloads; empty means the dialog reported no file.
		/// </summary>
		private string _Filename = string.Empty;
		private System.Windows.Forms.MenuItem mnuReset;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.ComboBox ddlCubeSide;
		private System.Windows.Forms.ComboBox ddl6AppPath;
		private System.Windows.Forms.ComboBox ddl3AppPath;
		/// <summary>
		/// Set by every confirmed save, even when the write then fails; mnuExit_Click uses it to
		/// show the restart reminder.
		/// </summary>
		private bool IsDirty;
		/// <summary>
		/// Tree nodes handed back by the file dialog on close and passed to the next dialog, so
		/// later dialogs are built from the same nodes; null until the first dialog closes.
		/// </summary>
		private TreeNode[] DeviceNodes;
		/// <summary>
		/// Zero-based slot chosen on the 3-app tab; UpdateApp saves it plus one, so slot 0 is
		/// written as index 1.
		/// </summary>
		private int App3Index;
		/// <summary>
		/// Zero-based slot chosen on the 6-app tab, saved unchanged by UpdateApp together with the
		/// one-based side taken from ddlCubeSide.
		/// </summary>
		private int App6Index;
		/// <summary>
		/// Installed applications, replaced on every Load6App and Load3App; the shortcut lists show
		/// their names, and saving maps a chosen name back to its Link.
		/// </summary>
		private ArrayList arrApps = new ArrayList();
		private DataManager dm = new DataManager("00000000");
		/// <summary>
		/// Four icon paths of the current 3-app entry; the single txt3AppIconPath box edits
		/// whichever one ddlIconType selects, and UpdateApp saves all four from these fields rather
		/// than from the box.
		/// </summary>
		private string IconValue = string.Empty;
		private string IconPlayingPathValue = string.Empty;
		private string IconPlayingPressValue = string.Empty;
		private string IconPressValue = string.Empty;

		/// <summary>
		/// Controls must exist before the Build methods run, since each one fills them and setting
		/// a combo box index there already raises its change handler.
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Cube 6
			//
			BuildApp6();

			//
			// Cube 3
			//
			BuildApp3();

			//
			// Misc
			//
			BuildAnimation();
			tabControl1.SelectedIndex = 0;
			lblVersion.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The null check lets disposal proceed when no component container was created; base
			// disposal runs either way.
			if( disposing && components != null )
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuSave = new System.Windows.Forms.MenuItem();
			this.mnuMenu = new System.Windows.Forms.MenuItem();
			this.mnuReset = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tab6App = new System.Windows.Forms.TabPage();
			this.ddl6AppPath = new System.Windows.Forms.ComboBox();
			this.ddlCubeSide = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txt6AppParam = new System.Windows.Forms.TextBox();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.pic6App6 = new System.Windows.Forms.PictureBox();
			this.pic6App3 = new System.Windows.Forms.PictureBox();
			this.pic6App5 = new System.Windows.Forms.PictureBox();
			this.pic6App2 = new System.Windows.Forms.PictureBox();
			this.pic6App4 = new System.Windows.Forms.PictureBox();
			this.pic6App1 = new System.Windows.Forms.PictureBox();
			this.btn6AppIconPress = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.txt6AppIconPressPath = new System.Windows.Forms.TextBox();
			this.btn6AppIconPath = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txt6AppIconPath = new System.Windows.Forms.TextBox();
			this.txt6AppName = new System.Windows.Forms.TextBox();
			this.textBox11 = new System.Windows.Forms.TextBox();
			this.tab3App = new System.Windows.Forms.TabPage();
			this.ddl3AppPath = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtParam = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.pic3App1 = new System.Windows.Forms.PictureBox();
			this.pic3App3 = new System.Windows.Forms.PictureBox();
			this.pic3App2 = new System.Windows.Forms.PictureBox();
			this.ddlIconType = new System.Windows.Forms.ComboBox();
			this.btn3AppIconPath = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txt3AppIconPath = new System.Windows.Forms.TextBox();
			this.txt3AppName = new System.Windows.Forms.TextBox();
			this.tabAnimations = new System.Windows.Forms.TabPage();
			this.btnImage6 = new System.Windows.Forms.Button();
			this.lblImage6 = new System.Windows.Forms.Label();
			this.txtImage6 = new System.Windows.Forms.TextBox();
			this.btnImage5 = new System.Windows.Forms.Button();
			this.lblImage5 = new System.Windows.Forms.Label();
			this.txtImage5 = new System.Windows.Forms.TextBox();
			this.btnImage4 = new System.Windows.Forms.Button();
			this.lblImage4 = new System.Windows.Forms.Label();
			this.txtImage4 = new System.Windows.Forms.TextBox();
			this.btnImage3 = new System.Windows.Forms.Button();
			this.lblImage3 = new System.Windows.Forms.Label();
			this.txtImage3 = new System.Windows.Forms.TextBox();
			this.btnImage2 = new System.Windows.Forms.Button();
			this.lblImage2 = new System.Windows.Forms.Label();
			this.txtImage2 = new System.Windows.Forms.TextBox();
			this.btnImage1 = new System.Windows.Forms.Button();
			this.lblImage1 = new System.Windows.Forms.Label();
			this.txtImage1 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.ddlAnimationTypes = new System.Windows.Forms.ComboBox();
			this.tabAbout = new System.Windows.Forms.TabPage();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.ilApp3 = new System.Windows.Forms.ImageList();
			this.ilApp6 = new System.Windows.Forms.ImageList();
			this.tabControl1.SuspendLayout();
			this.tab6App.SuspendLayout();
			this.tab3App.SuspendLayout();
			this.tabAnimations.SuspendLayout();
			this.tabAbout.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.mnuSave);
			this.mainMenu1.MenuItems.Add(this.mnuMenu);
			// 
			// mnuSave
			// 
			this.mnuSave.Text = "Save";
			this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
			// 
			// mnuMenu
			// 
			this.mnuMenu.MenuItems.Add(this.mnuReset);
			this.mnuMenu.MenuItems.Add(this.mnuExit);
			this.mnuMenu.Text = "Menu";
			this.mnuMenu.Click += new System.EventHandler(this.mnuMenu_Click);
			// 
			// mnuReset
			// 
			this.mnuReset.Text = "Reset to Default";
			this.mnuReset.Click += new System.EventHandler(this.mnuReset_Click);
			// 
			// mnuExit
			// 
			this.mnuExit.Text = "Exit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tab6App);
			this.tabControl1.Controls.Add(this.tab3App);
			this.tabControl1.Controls.Add(this.tabAnimations);
			this.tabControl1.Controls.Add(this.tabAbout);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(240, 268);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tab6App
			// 
			this.tab6App.Controls.Add(this.ddl6AppPath);
			this.tab6App.Controls.Add(this.ddlCubeSide);
			this.tab6App.Controls.Add(this.label8);
			this.tab6App.Controls.Add(this.txt6AppParam);
			this.tab6App.Controls.Add(this.pic6App6);
			this.tab6App.Controls.Add(this.pic6App3);
			this.tab6App.Controls.Add(this.pic6App5);
			this.tab6App.Controls.Add(this.pic6App2);
			this.tab6App.Controls.Add(this.pic6App4);
			this.tab6App.Controls.Add(this.pic6App1);
			this.tab6App.Controls.Add(this.btn6AppIconPress);
			this.tab6App.Controls.Add(this.label13);
			this.tab6App.Controls.Add(this.txt6AppIconPressPath);
			this.tab6App.Controls.Add(this.btn6AppIconPath);
			this.tab6App.Controls.Add(this.label3);
			this.tab6App.Controls.Add(this.label2);
			this.tab6App.Controls.Add(this.label1);
			this.tab6App.Controls.Add(this.txt6AppIconPath);
			this.tab6App.Controls.Add(this.txt6AppName);
			this.tab6App.Controls.Add(this.textBox11);
			this.tab6App.Location = new System.Drawing.Point(0, 0);
			this.tab6App.Name = "tab6App";
			this.tab6App.Size = new System.Drawing.Size(240, 245);
			this.tab6App.Text = "6-App Side";
			this.tab6App.Click += new System.EventHandler(this.tab6App_Click);
			// 
			// ddl6AppPath
			// 
			this.ddl6AppPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.ddl6AppPath.Location = new System.Drawing.Point(7, 91);
			this.ddl6AppPath.Name = "ddl6AppPath";
			this.ddl6AppPath.Size = new System.Drawing.Size(146, 22);
			this.ddl6AppPath.TabIndex = 60;
			this.ddl6AppPath.SelectedIndexChanged += new System.EventHandler(this.ddl6AppPath_SelectedIndexChanged);
			// 
			// ddlCubeSide
			// 
			this.ddlCubeSide.Location = new System.Drawing.Point(7, 7);
			this.ddlCubeSide.Name = "ddlCubeSide";
			this.ddlCubeSide.Size = new System.Drawing.Size(146, 22);
			this.ddlCubeSide.TabIndex = 48;
			this.ddlCubeSide.SelectedIndexChanged += new System.EventHandler(this.ddlCubeSide_SelectedIndexChanged);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(7, 116);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 14);
			this.label8.Text = "Parameters";
			// 
			// txt6AppParam
			// 
			this.txt6AppParam.ContextMenu = this.contextMenu1;
			this.txt6AppParam.Location = new System.Drawing.Point(7, 132);
			this.txt6AppParam.Name = "txt6AppParam";
			this.txt6AppParam.Size = new System.Drawing.Size(226, 21);
			this.txt6AppParam.TabIndex = 36;
			// 
			// pic6App6
			// 
			this.pic6App6.Location = new System.Drawing.Point(199, 76);
			this.pic6App6.Name = "pic6App6";
			this.pic6App6.Size = new System.Drawing.Size(34, 30);
			this.pic6App6.Click += new System.EventHandler(this.pic6App6_Click);
			// 
			// pic6App3
			// 
			this.pic6App3.Location = new System.Drawing.Point(166, 76);
			this.pic6App3.Name = "pic6App3";
			this.pic6App3.Size = new System.Drawing.Size(34, 30);
			this.pic6App3.Click += new System.EventHandler(this.pic6App3_Click);
			// 
			// pic6App5
			// 
			this.pic6App5.Location = new System.Drawing.Point(199, 49);
			this.pic6App5.Name = "pic6App5";
			this.pic6App5.Size = new System.Drawing.Size(34, 30);
			this.pic6App5.Click += new System.EventHandler(this.pic6App5_Click);
			// 
			// pic6App2
			// 
			this.pic6App2.Location = new System.Drawing.Point(166, 49);
			this.pic6App2.Name = "pic6App2";
			this.pic6App2.Size = new System.Drawing.Size(34, 30);
			this.pic6App2.Click += new System.EventHandler(this.pic6App2_Click);
			// 
			// pic6App4
			// 
			this.pic6App4.Location = new System.Drawing.Point(199, 22);
			this.pic6App4.Name = "pic6App4";
			this.pic6App4.Size = new System.Drawing.Size(34, 30);
			this.pic6App4.Click += new System.EventHandler(this.pic6App4_Click);
			// 
			// pic6App1
			// 
			this.pic6App1.Location = new System.Drawing.Point(166, 22);
			this.pic6App1.Name = "pic6App1";
			this.pic6App1.Size = new System.Drawing.Size(34, 30);
			this.pic6App1.Click += new System.EventHandler(this.pic6App1_Click);
			// 
			// btn6AppIconPress
			// 
			this.btn6AppIconPress.Location = new System.Drawing.Point(207, 217);
			this.btn6AppIconPress.Name = "btn6AppIconPress";
			this.btn6AppIconPress.Size = new System.Drawing.Size(26, 20);
			this.btn6AppIconPress.TabIndex = 30;
			this.btn6AppIconPress.Text = "...";
			this.btn6AppIconPress.Click += new System.EventHandler(this.btnIconPress6_Click);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label13.Location = new System.Drawing.Point(7, 200);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(141, 14);
			this.label13.Text = "Icon Press Path (.brn)";
			// 
			// txt6AppIconPressPath
			// 
			this.txt6AppIconPressPath.ContextMenu = this.contextMenu1;
			this.txt6AppIconPressPath.Location = new System.Drawing.Point(7, 217);
			this.txt6AppIconPressPath.Name = "txt6AppIconPressPath";
			this.txt6AppIconPressPath.Size = new System.Drawing.Size(194, 21);
			this.txt6AppIconPressPath.TabIndex = 29;
			// 
			// btn6AppIconPath
			// 
			this.btn6AppIconPath.Location = new System.Drawing.Point(207, 176);
			this.btn6AppIconPath.Name = "btn6AppIconPath";
			this.btn6AppIconPath.Size = new System.Drawing.Size(26, 20);
			this.btn6AppIconPath.TabIndex = 23;
			this.btn6AppIconPath.Text = "...";
			this.btn6AppIconPath.Click += new System.EventHandler(this.btnBrowseIcon_Click);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(7, 159);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 14);
			this.label3.Text = "Icon Path (.brn)";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(7, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 14);
			this.label2.Text = "Shortcut";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(7, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 14);
			this.label1.Text = "Name";
			// 
			// txt6AppIconPath
			// 
			this.txt6AppIconPath.ContextMenu = this.contextMenu1;
			this.txt6AppIconPath.Location = new System.Drawing.Point(7, 176);
			this.txt6AppIconPath.Name = "txt6AppIconPath";
			this.txt6AppIconPath.Size = new System.Drawing.Size(194, 21);
			this.txt6AppIconPath.TabIndex = 14;
			// 
			// txt6AppName
			// 
			this.txt6AppName.ContextMenu = this.contextMenu1;
			this.txt6AppName.Location = new System.Drawing.Point(7, 51);
			this.txt6AppName.Name = "txt6AppName";
			this.txt6AppName.Size = new System.Drawing.Size(146, 21);
			this.txt6AppName.TabIndex = 12;
			// 
			// textBox11
			// 
			this.textBox11.Location = new System.Drawing.Point(3, 252);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(237, 21);
			this.textBox11.TabIndex = 10;
			// 
			// tab3App
			// 
			this.tab3App.Controls.Add(this.ddl3AppPath);
			this.tab3App.Controls.Add(this.label9);
			this.tab3App.Controls.Add(this.txtParam);
			this.tab3App.Controls.Add(this.label7);
			this.tab3App.Controls.Add(this.pic3App1);
			this.tab3App.Controls.Add(this.pic3App3);
			this.tab3App.Controls.Add(this.pic3App2);
			this.tab3App.Controls.Add(this.ddlIconType);
			this.tab3App.Controls.Add(this.btn3AppIconPath);
			this.tab3App.Controls.Add(this.label4);
			this.tab3App.Controls.Add(this.label5);
			this.tab3App.Controls.Add(this.label6);
			this.tab3App.Controls.Add(this.txt3AppIconPath);
			this.tab3App.Controls.Add(this.txt3AppName);
			this.tab3App.Location = new System.Drawing.Point(0, 0);
			this.tab3App.Name = "tab3App";
			this.tab3App.Size = new System.Drawing.Size(232, 242);
			this.tab3App.Text = "3-App Side";
			this.tab3App.Click += new System.EventHandler(this.tab3App_Click);
			// 
			// ddl3AppPath
			// 
			this.ddl3AppPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.ddl3AppPath.Location = new System.Drawing.Point(7, 80);
			this.ddl3AppPath.Name = "ddl3AppPath";
			this.ddl3AppPath.Size = new System.Drawing.Size(143, 22);
			this.ddl3AppPath.TabIndex = 69;
			this.ddl3AppPath.SelectedIndexChanged += new System.EventHandler(this.ddl3AppPath_SelectedIndexChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(7, 105);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(215, 14);
			this.label9.Text = "Parameters";
			// 
			// txtParam
			// 
			this.txtParam.ContextMenu = this.contextMenu1;
			this.txtParam.Location = new System.Drawing.Point(7, 121);
			this.txtParam.Name = "txtParam";
			this.txtParam.Size = new System.Drawing.Size(226, 21);
			this.txtParam.TabIndex = 61;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(7, 145);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 14);
			this.label7.Text = "Icon Type";
			// 
			// pic3App1
			// 
			this.pic3App1.Location = new System.Drawing.Point(167, 21);
			this.pic3App1.Name = "pic3App1";
			this.pic3App1.Size = new System.Drawing.Size(66, 29);
			this.pic3App1.Click += new System.EventHandler(this.picApp1_Click);
			// 
			// pic3App3
			// 
			this.pic3App3.Location = new System.Drawing.Point(167, 73);
			this.pic3App3.Name = "pic3App3";
			this.pic3App3.Size = new System.Drawing.Size(66, 29);
			this.pic3App3.Click += new System.EventHandler(this.picApp3_Click);
			// 
			// pic3App2
			// 
			this.pic3App2.Location = new System.Drawing.Point(167, 48);
			this.pic3App2.Name = "pic3App2";
			this.pic3App2.Size = new System.Drawing.Size(66, 29);
			this.pic3App2.Click += new System.EventHandler(this.picApp2_Click);
			// 
			// ddlIconType
			// 
			this.ddlIconType.Items.Add("Icon Path");
			this.ddlIconType.Items.Add("Icon Press Path");
			this.ddlIconType.Items.Add("Icon Playing Path");
			this.ddlIconType.Items.Add("Icon Playing Press Path");
			this.ddlIconType.Location = new System.Drawing.Point(7, 162);
			this.ddlIconType.Name = "ddlIconType";
			this.ddlIconType.Size = new System.Drawing.Size(226, 22);
			this.ddlIconType.TabIndex = 56;
			this.ddlIconType.SelectedIndexChanged += new System.EventHandler(this.ddlIconType_SelectedIndexChanged);
			// 
			// btn3AppIconPath
			// 
			this.btn3AppIconPath.Location = new System.Drawing.Point(207, 204);
			this.btn3AppIconPath.Name = "btn3AppIconPath";
			this.btn3AppIconPath.Size = new System.Drawing.Size(26, 21);
			this.btn3AppIconPath.TabIndex = 33;
			this.btn3AppIconPath.Text = "...";
			this.btn3AppIconPath.Click += new System.EventHandler(this.btnIcon3_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(7, 187);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 14);
			this.label4.Text = "Path (.brn)";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(7, 63);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 14);
			this.label5.Text = "Shortcut Path";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(7, 19);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 12);
			this.label6.Text = "Name";
			// 
			// txt3AppIconPath
			// 
			this.txt3AppIconPath.ContextMenu = this.contextMenu1;
			this.txt3AppIconPath.Location = new System.Drawing.Point(7, 204);
			this.txt3AppIconPath.Name = "txt3AppIconPath";
			this.txt3AppIconPath.Size = new System.Drawing.Size(194, 21);
			this.txt3AppIconPath.TabIndex = 31;
			this.txt3AppIconPath.TextChanged += new System.EventHandler(this.txtIcon3_TextChanged);
			// 
			// txt3AppName
			// 
			this.txt3AppName.ContextMenu = this.contextMenu1;
			this.txt3AppName.Location = new System.Drawing.Point(7, 34);
			this.txt3AppName.Name = "txt3AppName";
			this.txt3AppName.Size = new System.Drawing.Size(143, 21);
			this.txt3AppName.TabIndex = 29;
			// 
			// tabAnimations
			// 
			this.tabAnimations.Controls.Add(this.btnImage6);
			this.tabAnimations.Controls.Add(this.lblImage6);
			this.tabAnimations.Controls.Add(this.txtImage6);
			this.tabAnimations.Controls.Add(this.btnImage5);
			this.tabAnimations.Controls.Add(this.lblImage5);
			this.tabAnimations.Controls.Add(this.txtImage5);
			this.tabAnimations.Controls.Add(this.btnImage4);
			this.tabAnimations.Controls.Add(this.lblImage4);
			this.tabAnimations.Controls.Add(this.txtImage4);
			this.tabAnimations.Controls.Add(this.btnImage3);
			this.tabAnimations.Controls.Add(this.lblImage3);
			this.tabAnimations.Controls.Add(this.txtImage3);
			this.tabAnimations.Controls.Add(this.btnImage2);
			this.tabAnimations.Controls.Add(this.lblImage2);
			this.tabAnimations.Controls.Add(this.txtImage2);
			this.tabAnimations.Controls.Add(this.btnImage1);
			this.tabAnimations.Controls.Add(this.lblImage1);
			this.tabAnimations.Controls.Add(this.txtImage1);
			this.tabAnimations.Controls.Add(this.label14);
			this.tabAnimations.Controls.Add(this.ddlAnimationTypes);
			this.tabAnimations.Location = new System.Drawing.Point(0, 0);
			this.tabAnimations.Name = "tabAnimations";
			this.tabAnimations.Size = new System.Drawing.Size(232, 242);
			this.tabAnimations.Text = "Animations";
			this.tabAnimations.Click += new System.EventHandler(this.tabAnimations_Click);
			// 
			// btnImage6
			// 
			this.btnImage6.Location = new System.Drawing.Point(202, 211);
			this.btnImage6.Name = "btnImage6";
			this.btnImage6.Size = new System.Drawing.Size(31, 20);
			this.btnImage6.TabIndex = 23;
			this.btnImage6.Text = "...";
			this.btnImage6.Click += new System.EventHandler(this.btnImage6_Click);
			// 
			// lblImage6
			// 
			this.lblImage6.Location = new System.Drawing.Point(7, 216);
			this.lblImage6.Name = "lblImage6";
			this.lblImage6.Size = new System.Drawing.Size(51, 15);
			this.lblImage6.Text = "Image 6";
			// 
			// txtImage6
			// 
			this.txtImage6.Location = new System.Drawing.Point(62, 210);
			this.txtImage6.Name = "txtImage6";
			this.txtImage6.Size = new System.Drawing.Size(134, 21);
			this.txtImage6.TabIndex = 22;
			// 
			// btnImage5
			// 
			this.btnImage5.Location = new System.Drawing.Point(202, 179);
			this.btnImage5.Name = "btnImage5";
			this.btnImage5.Size = new System.Drawing.Size(31, 20);
			this.btnImage5.TabIndex = 19;
			this.btnImage5.Text = "...";
			this.btnImage5.Click += new System.EventHandler(this.btnImage5_Click);
			// 
			// lblImage5
			// 
			this.lblImage5.Location = new System.Drawing.Point(7, 184);
			this.lblImage5.Name = "lblImage5";
			this.lblImage5.Size = new System.Drawing.Size(51, 15);
			this.lblImage5.Text = "Image 5";
			// 
			// txtImage5
			// 
			this.txtImage5.Location = new System.Drawing.Point(62, 178);
			this.txtImage5.Name = "txtImage5";
			this.txtImage5.Size = new System.Drawing.Size(134, 21);
			this.txtImage5.TabIndex = 18;
			// 
			// btnImage4
			// 
			this.btnImage4.Location = new System.Drawing.Point(202, 147);
			this.btnImage4.Name = "btnImage4";
			this.btnImage4.Size = new System.Drawing.Size(31, 20);
			this.btnImage4.TabIndex = 15;
			this.btnImage4.Text = "...";
			this.btnImage4.Click += new System.EventHandler(this.btnImage4_Click);
			// 
			// lblImage4
			// 
			this.lblImage4.Location = new System.Drawing.Point(7, 152);
			this.lblImage4.Name = "lblImage4";
			this.lblImage4.Size = new System.Drawing.Size(51, 15);
			this.lblImage4.Text = "Image 4";
			// 
			// txtImage4
			// 
			this.txtImage4.Location = new System.Drawing.Point(62, 146);
			this.txtImage4.Name = "txtImage4";
			this.txtImage4.Size = new System.Drawing.Size(134, 21);
			this.txtImage4.TabIndex = 14;
			// 
			// btnImage3
			// 
			this.btnImage3.Location = new System.Drawing.Point(202, 115);
			this.btnImage3.Name = "btnImage3";
			this.btnImage3.Size = new System.Drawing.Size(31, 20);
			this.btnImage3.TabIndex = 11;
			this.btnImage3.Text = "...";
			this.btnImage3.Click += new System.EventHandler(this.btnImage3_Click);
			// 
			// lblImage3
			// 
			this.lblImage3.Location = new System.Drawing.Point(7, 120);
			this.lblImage3.Name = "lblImage3";
			this.lblImage3.Size = new System.Drawing.Size(51, 15);
			this.lblImage3.Text = "Image 3";
			// 
			// txtImage3
			// 
			this.txtImage3.Location = new System.Drawing.Point(62, 114);
			this.txtImage3.Name = "txtImage3";
			this.txtImage3.Size = new System.Drawing.Size(134, 21);
			this.txtImage3.TabIndex = 10;
			// 
			// btnImage2
			// 
			this.btnImage2.Location = new System.Drawing.Point(202, 83);
			this.btnImage2.Name = "btnImage2";
			this.btnImage2.Size = new System.Drawing.Size(31, 20);
			this.btnImage2.TabIndex = 7;
			this.btnImage2.Text = "...";
			this.btnImage2.Click += new System.EventHandler(this.btnImage2_Click);
			// 
			// lblImage2
			// 
			this.lblImage2.Location = new System.Drawing.Point(7, 88);
			this.lblImage2.Name = "lblImage2";
			this.lblImage2.Size = new System.Drawing.Size(51, 15);
			this.lblImage2.Text = "Image 2";
			// 
			// txtImage2
			// 
			this.txtImage2.Location = new System.Drawing.Point(62, 82);
			this.txtImage2.Name = "txtImage2";
			this.txtImage2.Size = new System.Drawing.Size(134, 21);
			this.txtImage2.TabIndex = 6;
			// 
			// btnImage1
			// 
			this.btnImage1.Location = new System.Drawing.Point(202, 51);
			this.btnImage1.Name = "btnImage1";
			this.btnImage1.Size = new System.Drawing.Size(31, 20);
			this.btnImage1.TabIndex = 4;
			this.btnImage1.Text = "...";
			this.btnImage1.Click += new System.EventHandler(this.btnImage1_Click);
			// 
			// lblImage1
			// 
			this.lblImage1.Location = new System.Drawing.Point(7, 56);
			this.lblImage1.Name = "lblImage1";
			this.lblImage1.Size = new System.Drawing.Size(51, 15);
			this.lblImage1.Text = "Image 1";
			// 
			// txtImage1
			// 
			this.txtImage1.Location = new System.Drawing.Point(62, 50);
			this.txtImage1.Name = "txtImage1";
			this.txtImage1.Size = new System.Drawing.Size(134, 21);
			this.txtImage1.TabIndex = 2;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(7, 4);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(100, 15);
			this.label14.Text = "Animation Type";
			// 
			// ddlAnimationTypes
			// 
			this.ddlAnimationTypes.Items.Add("Quick Dial Rotation");
			this.ddlAnimationTypes.Items.Add("Mini Media Hub Rotation");
			this.ddlAnimationTypes.Items.Add("App Launcher Rotation");
			this.ddlAnimationTypes.Items.Add("Quick Dial Up/Down");
			this.ddlAnimationTypes.Items.Add("Mini Media Hub Up/Down");
			this.ddlAnimationTypes.Items.Add("App Launcher Up/Down");
			this.ddlAnimationTypes.Location = new System.Drawing.Point(7, 22);
			this.ddlAnimationTypes.Name = "ddlAnimationTypes";
			this.ddlAnimationTypes.Size = new System.Drawing.Size(226, 22);
			this.ddlAnimationTypes.TabIndex = 0;
			this.ddlAnimationTypes.SelectedIndexChanged += new System.EventHandler(this.ddlAnimationTypes_SelectedIndexChanged);
			// 
			// tabAbout
			// 
			this.tabAbout.Controls.Add(this.linkLabel1);
			this.tabAbout.Controls.Add(this.label12);
			this.tabAbout.Controls.Add(this.label11);
			this.tabAbout.Controls.Add(this.lblVersion);
			this.tabAbout.Controls.Add(this.label10);
			this.tabAbout.Location = new System.Drawing.Point(0, 0);
			this.tabAbout.Name = "tabAbout";
			this.tabAbout.Size = new System.Drawing.Size(240, 245);
			this.tabAbout.Text = "About";
			this.tabAbout.Click += new System.EventHandler(this.tabAbout_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(32, 209);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(172, 20);
			this.linkLabel1.TabIndex = 4;
			this.linkLabel1.Text = "Feel free to DONATE!";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(32, 133);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(172, 62);
			this.label12.Text = "This is FREEWARE, but by using it you agree to release any liability of mine and use it at your own risk. ";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(19, 83);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(197, 50);
			this.label11.Text = "Thanks to all the guys in the forums at PPCGEEKS.COM, especially Redwing and Bluefox42.";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(78, 63);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(100, 20);
			this.lblVersion.Text = "Version 1.0";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.label10.Location = new System.Drawing.Point(19, 21);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(197, 42);
			this.label10.Text = "calnorel's Sprint Cube Configuration Tool";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ilApp3
			// 
			this.ilApp3.ImageSize = new System.Drawing.Size(66, 29);
			this.ilApp3.Images.Clear();
			this.ilApp3.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.ilApp3.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.ilApp3.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.ilApp3.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			this.ilApp3.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
			this.ilApp3.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
			// 
			// ilApp6
			// 
			this.ilApp6.ImageSize = new System.Drawing.Size(34, 30);
			this.ilApp6.Images.Clear();
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource12"))));
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource13"))));
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource14"))));
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource15"))));
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource16"))));
			this.ilApp6.Images.Add(((System.Drawing.Image)(resources.GetObject("resource17"))));
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.LightSkyBlue;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.tabControl1);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "Cube Config Tool";
			this.tabControl1.ResumeLayout(false);
			this.tab6App.ResumeLayout(false);
			this.tab3App.ResumeLayout(false);
			this.tabAnimations.ResumeLayout(false);
			this.tabAbout.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Cube 6 Tab

		private void BuildApp6()
		{
			// One entry per side reported by the DataManager, labelled from 1.
			for (int i = 0; i < dm.Get6AppSideCount(); i++)
			{
				ddlCubeSide.Items.Add("6 App Side #" + (i + 1).ToString());
			}
			// Needs at least one entry, because index 0 on an empty list throws; the change
			// already runs SelectApp6 through ddlCubeSide_SelectedIndexChanged.
			ddlCubeSide.SelectedIndex = 0;

			// Slot 1 shows its odd image and every other slot its even one, the same pattern
			// SelectApp6 uses for slot 0.
			pic6App1.Image = this.ilApp6.Images[1];
			pic6App2.Image = this.ilApp6.Images[2];
			pic6App3.Image = this.ilApp6.Images[4];
			pic6App4.Image = this.ilApp6.Images[6];
			pic6App5.Image = this.ilApp6.Images[8];
			pic6App6.Image = this.ilApp6.Images[10];

			// Sides are one-based for the DataManager, so list index 0 is side 1.
			Load6App(0, ddlCubeSide.SelectedIndex + 1);
		}

		/// <summary>
		/// Shows the file dialog modally and returns the file it reported, or an empty string; the
		/// value arrives through theform_Closing, which runs while the dialog closes and before
		/// ShowDialog returns.
		/// </summary>
		private string Browse()
		{
			frmFileDialog frm;
			string Filename = string.Empty;
			
			// Reuses the nodes from the last dialog once there are any.
			if (this.DeviceNodes == null)
            {
				frm = new frmFileDialog();
			}
			else
			{
				frm = new frmFileDialog(this.DeviceNodes);
			}
			frm.Closing +=new CancelEventHandler(theform_Closing);
			frm.ShowDialog();
			// Disposing is fine here because the Closing handler has already copied Filename and
			// DeviceNodes.
			frm.Dispose();

			if (_Filename != "")
				Filename = _Filename;

			return Filename;
		}

		/// <summary>
		/// Same as Browse() but passes a filter such as "*.brn" on to the dialog.
		/// </summary>
		private string Browse(string Filter)
		{
			frmFileDialog frm;
			string Filename = string.Empty;
			
			if (this.DeviceNodes == null)
            {
				frm = new frmFileDialog(Filter);
			}
			else
			{
				frm = new frmFileDialog(this.DeviceNodes,Filter);
			}
			frm.Closing +=new CancelEventHandler(theform_Closing);
			frm.ShowDialog();
			frm.Dispose();

			if (_Filename != "")
				Filename = _Filename;

			return Filename;
		}

		private void btnBrowseIcon_Click(object sender, System.EventArgs e)
		{			
			string Result = Browse("*.brn");
			// An empty result keeps the existing text, so a dialog that gives no file leaves the
			// field unchanged; the other browse buttons follow the same rule.
			txt6AppIconPath.Text = Result == string.Empty ? txt6AppIconPath.Text : Result;
		}

		/// <summary>
		/// Selects the shortcut item for the stored path in three tries: an installed app whose
		/// name equals the item and whose Link occurs inside the path, then an item equal to the
		/// whole path, and last the path itself inserted as a new item. Example: a typed path with
		/// no app match and no equal item becomes item 0 and is selected.
		/// </summary>
		private void Load6AppPath(App6 app)
		{
			bool found = false;
			for (int i = 0; i < ddl6AppPath.Items.Count; i++)
			{
				//Has Link
				foreach (InstalledApplication s in arrApps)
				{					
					// IndexOf with an empty Link returns 0, so an app whose Link is empty matches
					// any path by its name alone.
					if (ddl6AppPath.Items[i].ToString() == s.Name && app.Path.IndexOf(s.Link) > -1)
					{
						ddl6AppPath.SelectedIndex = i;
						found = true;
						break;
					}
				}
			}
			
			//No Link
			if (!found)
			{
				for (int i = 0; i < ddl6AppPath.Items.Count; i++)
				{
					if (ddl6AppPath.Items[i].ToString() == app.Path)
					{
						ddl6AppPath.SelectedIndex = i;
						found = true;
						break;
					}
				}
			}
				
			//Add as custom exe
			if (!found)
			{
				// Inserting at 0 puts the path above "Browse..."; selecting it raises
				// ddl6AppPath_SelectedIndexChanged, and a path containing a backslash leaves the
				// name box alone.
				ddl6AppPath.Items.Insert(0,app.Path);
				ddl6AppPath.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Same three-step matching as Load6AppPath, applied to the 3-app shortcut list.
		/// </summary>
		private void Load3AppPath(App3 app)
		{
			bool found = false;
			for (int i = 0; i < ddl3AppPath.Items.Count; i++)
			{
				//Has Link
				foreach (InstalledApplication s in arrApps)
				{					
					if (ddl3AppPath.Items[i].ToString() == s.Name && app.Path.IndexOf(s.Link) > -1)
					{
						ddl3AppPath.SelectedIndex = i;
						found = true;
						break;
					}
				}
			}
			
			//No Link
			if (!found)
			{
				for (int i = 0; i < ddl3AppPath.Items.Count; i++)
				{
					if (ddl3AppPath.Items[i].ToString() == app.Path)
					{
						ddl3AppPath.SelectedIndex = i;
						found = true;
						break;
					}
				}
			}
				
			//Add as custom exe
			if (!found)
			{
				ddl3AppPath.Items.Insert(0,app.Path);
				ddl3AppPath.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Loads slot AppIndex of the one-based Side from the DataManager, rebuilds the shortcut
		/// list from a fresh application list and selects the stored path in it.
		/// </summary>
		private void Load6App(int AppIndex, int Side)
		{
			App6 app = this.dm.GetApp6(AppIndex, Side);
			
			this.txt6AppParam.Text = app.Param;
			this.txt6AppIconPath.Text = app.IconPath;
			this.txt6AppIconPressPath.Text = app.IconPressPath;

			DeviceStorage ds = new DeviceStorage("00000000");
			// arrApps is replaced here, so Get6AppPath and UpdateApp resolve names against this
			// latest list.
			this.arrApps = ds.GetApplications();
			this.ddl6AppPath.Items.Clear();
			// "Browse..." sits at index 0 as the trigger item that
			// ddl6AppPath_SelectedIndexChanged reacts to.
			this.ddl6AppPath.Items.Add("Browse...");
			
			foreach (InstalledApplication s in this.arrApps)
			{
				this.ddl6AppPath.Items.Add(s.Name);
			}		
			
			this.Load6AppPath(app);
			
			// The name is set after the path because selecting a path item can copy an app name
			// into txt6AppName through the change handler; this line restores the stored name.
			this.txt6AppName.Text =app.Name;
		}

		/// <summary>
		/// Puts an App6 into the controls without touching the list items; setting Text directly
		/// shows the path even when no item matches. Reset6App uses it, so nothing is stored until
		/// Save.
		/// </summary>
		private void Fill6App(App6 app)
		{			
			this.txt6AppParam.Text = app.Param;
			this.txt6AppIconPath.Text = app.IconPath;
			this.txt6AppIconPressPath.Text = app.IconPressPath;
			this.ddl6AppPath.Text = app.Path;
			this.txt6AppName.Text = app.Name;
		}

		private void btnIconPress6_Click(object sender, System.EventArgs e)
		{
			string Result = Browse("*.brn");
			txt6AppIconPressPath.Text = Result == string.Empty ? txt6AppIconPressPath.Text : Result;
		}
		#endregion

		#region Cube 3 Tab
		private void BuildApp3()
		{
			// Loads slot 0 through SelectApp3, which also sets the slot images.
			SelectApp3(0);
		}
		/// <summary>
		/// Fills the 3-app controls from an App3 without reloading the shortcut list, as Reset3App
		/// needs.
		/// </summary>
		private void Fill3App(App3 app)
		{
			// The cache is filled first because the next two steps raise handlers that read and
			// write it.
			IconValue = app.IconPath;	
			IconPressValue = app.IconPressPath;
			IconPlayingPathValue = app.IconPlayingPath;
			IconPlayingPressValue = app.IconPlayingPressPath;
			
			// The type goes back to 0 before the box is filled, so txtIcon3_TextChanged stores the
			// new text into IconValue and not into the cached path of the previously chosen type.
			this.ddlIconType.SelectedIndex = 0;
			txtParam.Text = app.Param;
			txt3AppIconPath.Text = IconValue;
			
			ddl3AppPath.Text = app.Path;
			txt3AppName.Text = app.Name;
		}

		/// <summary>
		/// Same steps as Fill3App, plus a fresh application list and a matched shortcut selection
		/// for the entry read from the DataManager.
		/// </summary>
		private void Load3App(int AppIndex)
		{
			App3 app = this.dm.GetApp3(AppIndex);
			IconValue = app.IconPath;	
			IconPressValue = app.IconPressPath;
			IconPlayingPathValue = app.IconPlayingPath;
			IconPlayingPressValue = app.IconPlayingPressPath;
			
			this.ddlIconType.SelectedIndex = 0;
			txtParam.Text = app.Param;
			txt3AppIconPath.Text = IconValue;
			
			DeviceStorage ds = new DeviceStorage("00000000");
			this.arrApps = ds.GetApplications();
			this.ddl3AppPath.Items.Clear();
			this.ddl3AppPath.Items.Add("Browse...");
			
			foreach (InstalledApplication s in this.arrApps)
			{
				this.ddl3AppPath.Items.Add(s.Name);
			}		
			
			this.Load3AppPath(app);
			
			txt3AppName.Text = app.Name;
		}

		private void btnShortCut3_Click(object sender, System.EventArgs e)
		{
			string Result = Browse();
			ddl3AppPath.Text = Result == string.Empty ? ddl3AppPath.Text : Result;
		}
		
		private void btnIcon3_Click(object sender, System.EventArgs e)
		{
			string Result = Browse("*.brn");
			txt3AppIconPath.Text = Result == string.Empty ? txt3AppIconPath.Text : Result;
		}

		private void picApp1_Click(object sender, System.EventArgs e)
		{
			SelectApp3(0);
		}

		private void picApp2_Click(object sender, System.EventArgs e)
		{
			SelectApp3(1);
		}

		private void picApp3_Click(object sender, System.EventArgs e)
		{
			SelectApp3(2);
		}

		/// <summary>
		/// Records the slot and swaps images: slot k owns images 2k and 2k+1 in ilApp3, and the
		/// chosen slot shows 2k+1. Example: slot 1 gives images 0, 3 and 4. An index outside 0 to 2
		/// leaves the images as they were but is still recorded and loaded.
		/// </summary>
		private void SelectApp3(int AppIndex)
		{
			App3Index = AppIndex;
			switch (AppIndex)
			{
				case 0:
					pic3App1.Image = this.ilApp3.Images[1];
					pic3App2.Image = this.ilApp3.Images[2];
					pic3App3.Image = this.ilApp3.Images[4];				
					break;
				case 1:
					pic3App1.Image = this.ilApp3.Images[0];
					pic3App2.Image = this.ilApp3.Images[3];
					pic3App3.Image = this.ilApp3.Images[4];				
					break;
				case 2:
					pic3App1.Image = this.ilApp3.Images[0];
					pic3App2.Image = this.ilApp3.Images[2];
					pic3App3.Image = this.ilApp3.Images[5];				
					break;
			}
			
			this.Load3App(AppIndex);
		}

		#endregion

		#region Animation Tab

		private void BuildAnimation()
		{
			// Raises ddlAnimationTypes_SelectedIndexChanged, which loads the first animation type.
			ddlAnimationTypes.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Maps list index 0 to 5 onto the matching AnimationType, reads it from the DataManager
		/// and fills the six image boxes.
		/// </summary>
		private void LoadAnimation(int AnimationTypeIndex)
		{
			Animations anim = new Animations();
			switch (AnimationTypeIndex)
			{
				case 0:
					anim = this.dm.GetAnimation(AnimationType.QuickDialRotation);
					// The three rotation types show the sixth image row; the three up/down types
					// hide it.
					txtImage6.Visible = lblImage6.Visible = btnImage6.Visible = true;
					break;
				case 1:
					anim = this.dm.GetAnimation(AnimationType.MiniMediaHubRotation);
					txtImage6.Visible = lblImage6.Visible = btnImage6.Visible = true;
					break;
				case 2:
					anim = this.dm.GetAnimation(AnimationType.AppLauncherRotation);
					txtImage6.Visible = lblImage6.Visible = btnImage6.Visible = true;
					break;
				case 3:
					anim = this.dm.GetAnimation(AnimationType.QuickDialUpDown);
					txtImage6.Visible = lblImage6.Visible = btnImage6.Visible = false;
					break;
				case 4:
					anim = this.dm.GetAnimation(AnimationType.MiniMediaHubUpDown);
					txtImage6.Visible = lblImage6.Visible = btnImage6.Visible = false;
					break;
				case 5:
					anim = this.dm.GetAnimation(AnimationType.AppLauncherUpDown);
					txtImage6.Visible = lblImage6.Visible = btnImage6.Visible = false;
					break;
			}
			
			txtImage1.Text = anim.Image1Path;
			txtImage2.Text = anim.Image2Path;
			txtImage3.Text = anim.Image3Path;
			txtImage4.Text = anim.Image4Path;
			txtImage5.Text = anim.Image5Path;
			// The sixth box is filled even while hidden, and UpdateApp saves its text for every
			// type.
			txtImage6.Text = anim.Image6Path;
		}

		#endregion

		#region Menu

		private void mnuSave_Click(object sender, System.EventArgs e)
		{
			// Saves the entry shown on the current tab.
			UpdateApp();
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Exit stays enabled on the first three tabs; on the About tab it follows whether the
			// DataManager reports side 2.
			switch (tabControl1.SelectedIndex)
			{
				case 0 :
					mnuExit.Enabled = true;
					break;
				case 1 :
					mnuExit.Enabled = true;
					break;
				case 2 :
					mnuExit.Enabled = true;
					break;
				case 3:
					if (this.dm.DoesSideExist(2))
					{
						mnuExit.Enabled = true;
					}
					else
					{
						mnuExit.Enabled = false;
					}
					break;		
				case 4:
					mnuExit.Enabled = false;
					break;
			}
		}

		private void ddlAnimationTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadAnimation(ddlAnimationTypes.SelectedIndex);
		}

		private void btnImage1_Click(object sender, System.EventArgs e)
		{
			string Result = Browse("*.brn");
			txtImage1.Text = Result == string.Empty ? txtImage1.Text : Result;
		}

		private void btnImage2_Click(object sender, System.EventArgs e)
		{
			string Result = Browse("*.brn");
			txtImage2.Text = Result == string.Empty ? txtImage2.Text : Result;
		}

		private void btnImage3_Click(object sender, System.EventArgs e)
		{
			string Result = Browse("*.brn");
			txtImage3.Text = Result == string.Empty ? txtImage3.Text : Result;
		}

		private void btnImage4_Click(object sender, System.EventArgs e)
		{
			string Result = Browse("*.brn");
			txtImage4.Text = Result == string.Empty ? txtImage4.Text : Result;
		}

		private void btnImage5_Click(object sender, System.EventArgs e)
		{
			string Result = Browse("*.brn");
			txtImage5.Text = Result == string.Empty ? txtImage5.Text : Result;
		}

		private void btnImage6_Click(object sender, System.EventArgs e)
		{
			string Result = Browse("*.brn");
			txtImage6.Text = Result == string.Empty ? txtImage6.Text : Result;
		}

		private void mnuReset_Click(object sender, System.EventArgs e)
		{
			// Reset is allowed only for the first 6-app side or the 3-app tab; the animation tab
			// shows a message and the About tab does nothing, since canReset stays false.
			bool canReset = false;
			switch (tabControl1.SelectedIndex)
			{
				case 0:
					if (ddlCubeSide.SelectedIndex != 0)
					{
						MessageBox.Show("Sorry, default options are only available on the first 6-App side.");
					}
					else
					{
						canReset = true;
					}
					break;
				case 1:
					canReset = true;
					break;
				case 2:
					MessageBox.Show("Sorry, default options are not available for animations.");
					break;
			}
			if (canReset == false) {return;}
			
			// Confirming only refills the controls; the entry is written only when Save is
			// pressed.
			if(DialogResult.Yes == MessageBox.Show("Are you sure you want to reset this application to the default setting?", "Confirm?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
			{
				this.ResetDefault();				
			}

		}

		/// <summary>
		/// Builds the built-in default for the chosen slot, but only on the first side, matching
		/// the checks in mnuReset_Click and mnuMenu_Click.
		/// </summary>
		private void Reset6App()
		{
			if (ddlCubeSide.SelectedIndex == 0)
			{ 
				App6 app = new App6();
				// Default indexes are zero-based here, the same as App6Index when UpdateApp saves.
				switch (App6Index)
				{
					case 0:	//Software
						app.Index = 0;
						app.Name = "Software Store";
						app.Path = "\\Windows\\SoftwareStore.exe";
						app.IconPath = "\\Windows\\AL_01.brn";
						app.IconPressPath = "\\Windows\\AL_01_HL.brn";
						break;
					case 1:	//Sprint PCS
						app.Index = 1;
						app.Name = "Internet Explorer";
						app.Path = "\\Windows\\SPCS_PIE.lnk";
						app.IconPath = "\\Windows\\AL_02.brn";
						app.IconPressPath = "\\Windows\\AL_02_HL.brn";
						break;
					case 2:	//Phone					
						app.Index = 2;					
						app.Name = "Comm Manager";
						app.Path = "\\Windows\\CommManager.exe";
						app.IconPath = "\\Windows\\AL_03.brn";
						app.IconPressPath = "\\Windows\\AL_03_HL.brn";
						break;
					case 3:	//IM
						app.Index = 3;
						app.Name = "IM";
						app.Path = "\\Windows\\Start Menu\\Programs\\Instant Messaging.lnk";
						app.IconPath = "\\Windows\\AL_04.brn";
						app.IconPressPath = "\\Windows\\AL_04_HL.brn";
						break;
					case 4:	//Msgs
						app.Index = 4;
						app.Name = "SMS";
						app.Path = "\\Windows\\tmail.exe";
						app.IconPath = "\\Windows\\AL_05.brn";
						app.IconPressPath = "\\Windows\\AL_05_HL.brn";
						break;
					case 5:	//Mail
						app.Index = 5;
						app.Name = "Mailbox";
						app.Path = "\\Windows\\tmail.exe";
						app.IconPath = "\\Windows\\AL_06.brn";
						app.IconPressPath = "\\Windows\\AL_06_HL.brn";
						break;
				}
				this.Fill6App(app);
			}
		}

		private void Reset3App()
		{
			// Defaults use indexes 1 to 3, the one-based numbering UpdateApp writes as App3Index +
			// 1; Param is a single space, the value UpdateApp also stores for an empty field.
			App3 app = new App3();
			switch (App3Index)
			{
				case 0:
					app.Index =	1;
					app.Name = "Sprint Music";
					app.Path = @"\windows\Music.exe";
					app.IconPlayingPressPath = @"\Windows\MH_2_01_HL.brn";
					app.IconPlayingPath = @"\Windows\MH_2_01.brn";
					app.IconPressPath = @"\Windows\MH_01_HL.brn";
					app.IconPath = @"\Windows\MH_01.brn";
					app.Param = " ";
					break;
				case 1:
					app.Index = 2;
					app.Name = "Sprint TV";
					app.Path = "\\Program Files\\SprintTV\\SprintTV.exe";
					app.Param = " ";
					app.IconPlayingPressPath = @"\Windows\MH_2_02_HL.brn";
					app.IconPlayingPath = @"\Windows\MH_2_02.brn";
					app.IconPressPath = @"\Windows\MH_02_HL.brn";
					app.IconPath = @"\Windows\MH_02.brn";
					break;
				case 2:
					app.Index = 3;
					app.Name = "On Demand";
					app.Path = @"\Windows\OnDemand.lnk";
					app.Param = " ";
					app.IconPlayingPressPath = @"\Windows\MH_2_03_HL.brn";
					app.IconPlayingPath = @"\Windows\MH_2_03.brn";
					app.IconPressPath = @"\Windows\MH_03_HL.brn";
					app.IconPath = @"\Windows\MH_03.brn";
					break;
			}
			this.Fill3App(app);
		}

		private void ResetDefault()
		{
			// Only the two app tabs have defaults.
			switch (tabControl1.SelectedIndex)
			{	
				case 0:
					this.Reset6App();
					break;
				case 1:
					this.Reset3App();
					break;
			}
		}

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			// IsDirty is set by every confirmed save, so the reminder also follows a failed write.
			if (IsDirty)
			{
				MessageBox.Show("Make sure you soft reset to apply your changes. Enjoy!");
			}
			this.Close();
		}
		/// <summary>
		/// Runs when the Menu item opens and enables Reset under the same rules mnuReset_Click
		/// checks.
		/// </summary>
		private void mnuMenu_Click(object sender, System.EventArgs e)
		{
			switch (tabControl1.SelectedIndex)
			{
				case 0:
					if (ddlCubeSide.SelectedIndex == 0)
					{
						mnuReset.Enabled = true;
					}
					else
					{
						mnuReset.Enabled = false;
					}
					break;
				case 1:
					mnuReset.Enabled = true;
					break;
				default:
					mnuReset.Enabled = false;
					break;
			}
		}
		#endregion

		private void ddlCubeSide_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reloads the current slot for the newly chosen side, keeping App6Index.
			SelectApp6(App6Index);
		}

		private void pic6App1_Click(object sender, System.EventArgs e)
		{
			this.SelectApp6(0);
		}

		private void pic6App2_Click(object sender, System.EventArgs e)
		{
			SelectApp6(1);
		}

		private void pic6App3_Click(object sender, System.EventArgs e)
		{
			SelectApp6(2);
		}

		private void pic6App4_Click(object sender, System.EventArgs e)
		{
			SelectApp6(3);
		}

		private void pic6App5_Click(object sender, System.EventArgs e)
		{
			SelectApp6(4);
		}

		private void pic6App6_Click(object sender, System.EventArgs e)
		{
			SelectApp6(5);
		}

		/// <summary>
		/// Slot k owns images 2k and 2k+1 in ilApp6; the chosen slot shows 2k+1 and the rest their
		/// even image. Example: slot 3 gives 0, 2, 4, 7, 8, 10. The entry then loads for the
		/// one-based side from ddlCubeSide.
		/// </summary>
		private void SelectApp6(int AppIndex)
		{
			App6Index = AppIndex;
			switch (AppIndex)
			{
				case 0:
					pic6App1.Image = this.ilApp6.Images[1];
					pic6App2.Image = this.ilApp6.Images[2];
					pic6App3.Image = this.ilApp6.Images[4];
					pic6App4.Image = this.ilApp6.Images[6];
					pic6App5.Image = this.ilApp6.Images[8];
					pic6App6.Image = this.ilApp6.Images[10];
					break;
				case 1:
					pic6App1.Image = this.ilApp6.Images[0];
					pic6App2.Image = this.ilApp6.Images[3];
					pic6App3.Image = this.ilApp6.Images[4];
					pic6App4.Image = this.ilApp6.Images[6];
					pic6App5.Image = this.ilApp6.Images[8];
					pic6App6.Image = this.ilApp6.Images[10];
					break;
				case 2:
					pic6App1.Image = this.ilApp6.Images[0];
					pic6App2.Image = this.ilApp6.Images[2];
					pic6App3.Image = this.ilApp6.Images[5];
					pic6App4.Image = this.ilApp6.Images[6];
					pic6App5.Image = this.ilApp6.Images[8];
					pic6App6.Image = this.ilApp6.Images[10];
					break;
				case 3:
					pic6App1.Image = this.ilApp6.Images[0];
					pic6App2.Image = this.ilApp6.Images[2];
					pic6App3.Image = this.ilApp6.Images[4];
					pic6App4.Image = this.ilApp6.Images[7];
					pic6App5.Image = this.ilApp6.Images[8];
					pic6App6.Image = this.ilApp6.Images[10];
					break;
				case 4:
					pic6App1.Image = this.ilApp6.Images[0];
					pic6App2.Image = this.ilApp6.Images[2];
					pic6App3.Image = this.ilApp6.Images[4];
					pic6App4.Image = this.ilApp6.Images[6];
					pic6App5.Image = this.ilApp6.Images[9];
					pic6App6.Image = this.ilApp6.Images[10];
					break;
				case 5:
					pic6App1.Image = this.ilApp6.Images[0];
					pic6App2.Image = this.ilApp6.Images[2];
					pic6App3.Image = this.ilApp6.Images[4];
					pic6App4.Image = this.ilApp6.Images[6];
					pic6App5.Image = this.ilApp6.Images[8];
					pic6App6.Image = this.ilApp6.Images[11];
					break;
			}
						
			Load6App(AppIndex, ddlCubeSide.SelectedIndex + 1);
		}

		private void UpdateApp()
		{
			// Writes nothing from the About tab, index 3, whatever the Save menu state.
			if (this.tabControl1.SelectedIndex > 2) {return;}
			if(DialogResult.No == MessageBox.Show("Are you sure you want to overwrite your current settings?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {return;}
			// Set before the write, so a failed save still brings up the exit reminder.
			IsDirty = true;
			bool result = false;
			string Title = string.Empty;
			
			//App6
			int AppIndex = 0;
			string AppName = string.Empty;
			string AppPath = string.Empty;
			string AppParam = string.Empty;
			string AppIcon = string.Empty;
			string AppPressIcon = string.Empty;
			string AppPlayingPathIcon = string.Empty;
			string AppPlayingPressIcon = string.Empty;
			
			App6 app6 = new App6();			
			App3 app3 = new App3();
			Animations anim = new Animations();
			switch (tabControl1.SelectedIndex)
			{
				case 0:
					AppIndex = App6Index;
					// Empty fields become a single space before saving.
					AppName = this.txt6AppName.Text == string.Empty ? " " : this.txt6AppName.Text;
					// Turns a chosen installed-app name into its Link.
					AppPath = Get6AppPath();
					AppParam = this.txt6AppParam.Text == string.Empty ? " " : this.txt6AppParam.Text;
					AppIcon = this.txt6AppIconPath.Text == string.Empty ? " " : this.txt6AppIconPath.Text;
					AppPressIcon = this.txt6AppIconPressPath.Text == string.Empty ? " " : this.txt6AppIconPressPath.Text;

					app6 = new App6(AppIndex, AppName, AppPath, AppParam, AppIcon, AppPressIcon);
					result = this.dm.SetApp6(app6, this.ddlCubeSide.SelectedIndex+1);
					Title = app6.Name;
					break;
				
				case 1:
					// Stored 3-app indexes are one-based, e.g. slot 0 is saved as 1.
					AppIndex = App3Index + 1;
					AppName = this.txt3AppName.Text == string.Empty ? " " : this.txt3AppName.Text;
					AppPath = this.ddl3AppPath.Text == string.Empty ? " " : this.ddl3AppPath.Text;
					// A path equal to an installed app's name is replaced with that app's Link.
					foreach (InstalledApplication s in this.arrApps)
						if (s.Name == AppPath)
							AppPath = s.Link;
					AppParam = this.txtParam.Text == string.Empty ? " " : this.txtParam.Text;
					// Icons come from the four cached values, not the text box, so all four are
					// saved though only one is visible.
					AppIcon = this.IconValue == string.Empty ? " " : this.IconValue;
					AppPressIcon = this.IconPressValue == string.Empty ? " " : this.IconPressValue;
					AppPlayingPathIcon =  this.IconPlayingPathValue == string.Empty ? " " : this.IconPlayingPathValue;
					AppPlayingPressIcon = this.IconPlayingPressValue == string.Empty ? " " : this.IconPlayingPressValue;
					
					app3 = new App3(AppIndex, AppName, AppPath , AppParam, AppIcon, AppPressIcon, AppPlayingPathIcon, AppPlayingPressIcon);
					result = this.dm.SetApp3(app3);
					Title = app3.Name;
					break;
				
				case 2:
					string Image1 = txtImage1.Text == string.Empty ? " " : txtImage1.Text;
					string Image2 = txtImage2.Text == string.Empty ? " " : txtImage2.Text;
					string Image3 = txtImage3.Text == string.Empty ? " " : txtImage3.Text;
					string Image4 = txtImage4.Text == string.Empty ? " " : txtImage4.Text;
					string Image5 = txtImage5.Text == string.Empty ? " " : txtImage5.Text;
					string Image6 = txtImage6.Text == string.Empty ? " " : txtImage6.Text;
					// With no animation type selected, anim stays the default Animations object
					// created above.
					switch (ddlAnimationTypes.SelectedIndex)
					{						
						case 0:
							anim = new Animations(AnimationType.QuickDialRotation,Image1,Image2,Image3,Image4,Image5,Image6);							
							break;
						case 1:
							anim = new Animations(AnimationType.MiniMediaHubRotation,Image1,Image2,Image3,Image4,Image5,Image6);							
							break;
						case 2:
							anim = new Animations(AnimationType.AppLauncherRotation,Image1,Image2,Image3,Image4,Image5,Image6);							
							break;
						case 3:
							anim = new Animations(AnimationType.QuickDialUpDown,Image1,Image2,Image3,Image4,Image5,Image6);							
							break;
						case 4:
							anim = new Animations(AnimationType.MiniMediaHubUpDown,Image1,Image2,Image3,Image4,Image5,Image6);							
							break;
						case 5:
							anim = new Animations(AnimationType.AppLauncherUpDown,Image1,Image2,Image3,Image4,Image5,Image6);							
							break;
					}
					
					result = this.dm.SetAnimation(anim);
					Title = ddlAnimationTypes.SelectedItem.ToString();
					break;

				case 3:
					break;
			}
		
			// result stays false when no branch set it.
			if (result) 
			{
				MessageBox.Show(Title + " successfully saved!");
			}
			else
			{
				MessageBox.Show(Title + " failed updated!");
			}
		}

		private void linkLabel1_Click(object sender, System.EventArgs e)
		{
			// Opens a fixed donation page by starting a browser process with the address as its
			// argument.
			string url = @"https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=donations%40mail%2eexample&no_shipping=0&no_note=1&tax=0&currency_code=USD&lc=US&bn=PP%2dDonationsBF&charset=YTF%2d8";
			System.Diagnostics.Process.Start("IExplore", url); 
		}

		#region Helper

		/// <summary>
		/// Returns the shortcut text, or the Link of the first installed app whose name equals it;
		/// a typed or browsed path comes back unchanged.
		/// </summary>
		private string Get6AppPath()
		{
			string path = ddl6AppPath.Text;
			foreach (InstalledApplication s in this.arrApps)
			{					
				if (s.Name == path)
				{ 
					path = s.Link;
					break;
				}
			}
		
			return path;
		}

		#endregion

		/// <summary>
		/// Copies the dialog's results while it closes, before Browse disposes it; each close
		/// overwrites _Filename with the dialog's Filename.
		/// </summary>
		private void theform_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			frmFileDialog MyForm = (frmFileDialog)sender;
			this._Filename = MyForm.Filename;
			this.DeviceNodes = MyForm.DeviceNodes;
		}

		private void ddlIconType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Shows the cached path for the chosen icon type; the list order matches the IconType
			// order.
			switch(this.ddlIconType.SelectedIndex)
			{
				case 0:
					LoadIconPath(IconType.Icon);
					break;
				case 1:
					LoadIconPath(IconType.IconPress);
					break;
				case 2:
					LoadIconPath(IconType.IconPlaying);
					break;
				case 3:
					LoadIconPath(IconType.IconPlayingPress);
					break;
			}
		}

		private void LoadIconPath(IconType IconType)
		{
			switch (IconType)
			{
				case IconType.Icon:
					txt3AppIconPath.Text = IconValue;
					break;
				case IconType.IconPlaying:
					txt3AppIconPath.Text = IconPlayingPathValue;
					break;
				case IconType.IconPlayingPress:
					txt3AppIconPath.Text = IconPlayingPressValue;
					break;
				case IconType.IconPress:
					txt3AppIconPath.Text = IconPressValue;	
					break;
			}
		}

		private void txtIcon3_TextChanged(object sender, System.EventArgs e)
		{
			// Writes edits into the cached field picked by ddlIconType, so one box edits four
			// paths; changes made by LoadIconPath also pass through here and write the same value
			// back.
			switch(this.ddlIconType.SelectedIndex)
			{
				case 0:
					IconValue = txt3AppIconPath.Text;					
					break;
				case 1:
					IconPressValue = txt3AppIconPath.Text;					
					break;
				case 2:
					IconPlayingPathValue = txt3AppIconPath.Text;					
					break;
				case 3:
					IconPlayingPressValue = txt3AppIconPath.Text;					
					break;
			}
		}

		/// <summary>
		/// Order matches the ddlIconType items: path, press, playing, playing press.
		/// </summary>
		private enum IconType
		{
			Icon,
			IconPress,
			IconPlaying,
			IconPlayingPress
		}

		private void tab6App_Click(object sender, System.EventArgs e)
		{
			// Save is enabled on the edit tabs and disabled on About.
			this.mnuSave.Enabled = true;
		}

		private void tab3App_Click(object sender, System.EventArgs e)
		{
			this.mnuSave.Enabled = true;
		}

		private void tabAnimations_Click(object sender, EventArgs e)
		{
			this.mnuSave.Enabled = true;
		}

		private void tabAbout_Click(object sender, EventArgs e)
		{
			this.mnuSave.Enabled = false;
		}

		private void ddl6AppPath_SelectedIndexChanged(object sender, EventArgs e)
		{			
			// Choosing "Browse..." opens the file dialog: a picked file is inserted at 0 and
			// selected, which raises this handler again with the new path; no pick reloads the
			// stored path so the selection leaves "Browse...".
			if (this.ddl6AppPath.Text == "Browse...")
			{
				string Result = Browse();
				if (!string.IsNullOrEmpty(Result))
				{					
					ddl6AppPath.Items.Insert(0,Result);
					ddl6AppPath.SelectedIndex =0;
				}
				else
				{
					//Reload AppPath
					App6 app = dm.GetApp6(App6Index, this.ddlCubeSide.SelectedIndex + 1);
					Load6AppPath(app);					
				}
				return;
			}
			// Any other item without a backslash is taken as an installed app name and copied into
			// the name box.
			if (this.ddl6AppPath.Text.IndexOf("\\") == -1)
			{						
				this.txt6AppName.Text = this.ddl6AppPath.Text;
			}
		}

		private void ddl3AppPath_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Same "Browse..." handling as ddl6AppPath_SelectedIndexChanged, without copying a
			// name.
			if (this.ddl3AppPath.Text == "Browse...")
			{
				string Result = Browse();
				if (!string.IsNullOrEmpty(Result))
				{
					ddl3AppPath.Items.Insert(0,Result);
					ddl3AppPath.SelectedIndex =0;					
				}
				else
				{
					//Reload AppPath
					App3 app = dm.GetApp3(App3Index);
					Load3AppPath(app);
					return;
				}
			}
		}		
	}
}
