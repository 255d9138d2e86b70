using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CubeConfig;
using CubeDAL;
using MimeVik;
using Xunit;
using static Tests.Helpers;

namespace Tests
{
	public class CubeConfigTests : IDisposable
	{
		static readonly string Settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CubeSettings.xml");
		readonly string saved = File.ReadAllText(Settings);
		readonly List<Form> forms = new List<Form>();
		readonly DataManager dm = new DataManager("00000000");

		public CubeConfigTests()
		{
			Environment.CurrentDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/device");
		}

		public void Dispose()
		{
			forms.ForEach(f => f.Dispose());
			File.WriteAllText(Settings, saved);
		}

		Form1 Open()
		{
			Form1 form = new Form1();
			forms.Add(form);
			form.Show();
			Application.DoEvents();
			return form;
		}

		static string Text(Form1 form, string control)
		{
			return F<Control>(form, control).Text;
		}

		static List<string> Save(Form1 form, string button = "Yes")
		{
			return Answer(() => Call(form, "mnuSave_Click"), button);
		}

		/// <summary>In the file dialog, chooses the folder (path of tree node texts) and the file, then closes it.</summary>
		static string[] Pick(Form dialog, string folder, string file)
		{
			FileFinder finder = dialog.Controls.OfType<FileFinder>().Single();
			TreeView tree = finder.Controls.OfType<TreeView>().Single();
			ListBox files = finder.Controls.OfType<ListBox>().Single();
			TreeNodeCollection nodes = tree.Nodes;
			foreach (string name in folder.Split('\\'))
			{
				tree.SelectedNode = nodes.Cast<TreeNode>().Single(n => n.Text == name);
				nodes = tree.SelectedNode.Nodes;
			}
			string[] listed = files.Items.Cast<string>().ToArray();
			files.SelectedItem = file;
			dialog.Close();
			return listed;
		}

		[Fact]
		public void StartShowsFirstAppOfFirstSide()
		{
			Form1 form = Open();
			Assert.Equal("6-App Side", F<TabControl>(form, "tabControl1").SelectedTab.Text);
			Assert.Equal(new[] { "6 App Side #1", "6 App Side #2" }, F<ComboBox>(form, "ddlCubeSide").Items.Cast<string>());
			Assert.Equal("6 App Side #1", Text(form, "ddlCubeSide"));
			Assert.Equal("Software Store", Text(form, "txt6AppName"));
			Assert.Equal(new[] { @"\Windows\SoftwareStore.exe", "Browse...", "Calendar", "Instant Messaging", "Internet Explorer", "Solitaire" },
				F<ComboBox>(form, "ddl6AppPath").Items.Cast<string>());
			Assert.Equal(@"\Windows\SoftwareStore.exe", Text(form, "ddl6AppPath"));
			Assert.Equal(@"\Windows\AL_01.brn", Text(form, "txt6AppIconPath"));
			Assert.Equal(@"\Windows\AL_01_HL.brn", Text(form, "txt6AppIconPressPath"));
		}

		[Fact]
		public void SixAppSaveIsThereAfterRestart()
		{
			Form1 form = Open();
			Call(form, "pic6App4_Click");
			Assert.Equal("IM", Text(form, "txt6AppName"));
			Assert.Equal("Instant Messaging", Text(form, "ddl6AppPath"));
			F<TextBox>(form, "txt6AppParam").Text = "-quiet";
			Assert.Equal(new[] { "Are you sure you want to overwrite your current settings?", "IM successfully saved!" }, Save(form));
			Assert.Equal(@"\Windows\Start Menu\Programs\Instant Messaging.lnk", dm.GetApp6(3, 1).Path);

			form = Open();
			Call(form, "pic6App4_Click");
			Assert.Equal("-quiet", Text(form, "txt6AppParam"));
			Assert.Equal("Instant Messaging", Text(form, "ddl6AppPath"));
			F<ComboBox>(form, "ddlCubeSide").SelectedIndex = 1;
			Assert.Equal("", Text(form, "txt6AppName"));
			Assert.Equal("", Text(form, "txt6AppParam"));
		}

		[Fact]
		public void SaveAnsweredNoWritesNothing()
		{
			Form1 form = Open();
			F<TextBox>(form, "txt6AppName").Text = "Mine";
			Assert.Single(Save(form, "No"));
			Assert.Equal(saved, File.ReadAllText(Settings));
		}

		[Fact]
		public void ThreeAppShowsAndSavesEachIconType()
		{
			Form1 form = Open();
			F<TabControl>(form, "tabControl1").SelectedIndex = 1;
			ComboBox type = F<ComboBox>(form, "ddlIconType");
			TextBox icon = F<TextBox>(form, "txt3AppIconPath");
			type.SelectedIndex = 2;
			Call(form, "picApp2_Click");
			Assert.Equal("Sprint TV", Text(form, "txt3AppName"));
			Assert.Equal(@"\Program Files\SprintTV\SprintTV.exe", Text(form, "ddl3AppPath"));
			string[] shown = new string[4];
			for (int i = 0; i < 4; i++)
			{
				type.SelectedIndex = i;
				shown[i] = icon.Text;
			}
			Assert.Equal(new[] { @"\Windows\MH_02.brn", @"\Windows\MH_02_HL.brn", @"\Windows\MH_2_02.brn", @"\Windows\MH_2_02_HL.brn" }, shown);

			type.SelectedIndex = 1;
			icon.Text = @"\Windows\MH_01_HL.brn";
			type.SelectedIndex = 0;
			type.SelectedIndex = 1;
			Assert.Equal(@"\Windows\MH_01_HL.brn", icon.Text);
			Assert.Contains("Sprint TV successfully saved!", Save(form));
			App3 app = dm.GetApp3(1);
			Assert.Equal(new[] { @"\Windows\MH_02.brn", @"\Windows\MH_01_HL.brn", @"\Windows\MH_2_02.brn", @"\Windows\MH_2_02_HL.brn" },
				new[] { app.IconPath, app.IconPressPath, app.IconPlayingPath, app.IconPlayingPressPath });
			Assert.Equal("Sprint TV", dm.GetApp3(1).Name);

			F<ComboBox>(form, "ddl3AppPath").SelectedItem = "Calendar";
			Save(form);
			Assert.Equal(@"\Windows\Start Menu\Programs\Calendar.lnk", dm.GetApp3(1).Path);
		}

		[Fact]
		public void AnimationsLoadAndSaveTheirImages()
		{
			Form1 form = Open();
			F<TabControl>(form, "tabControl1").SelectedIndex = 2;
			ComboBox types = F<ComboBox>(form, "ddlAnimationTypes");
			types.SelectedIndex = 4;
			Assert.False(F<TextBox>(form, "txtImage6").Visible);
			for (int i = 1; i <= 5; i++)
				F<TextBox>(form, "txtImage" + i).Text = @"\Windows\MM_0" + i + ".brn";
			Assert.Contains("Mini Media Hub Up/Down successfully saved!", Save(form));

			types.SelectedIndex = 0;
			Assert.True(F<TextBox>(form, "txtImage6").Visible);
			Assert.Equal("", Text(form, "txtImage3"));
			types.SelectedIndex = 4;
			Assert.Equal(@"\Windows\MM_03.brn", Text(form, "txtImage3"));
			Assert.Equal(@"\Windows\MM_05.brn", dm.GetAnimation(AnimationType.MiniMediaHubUpDown).Image5Path);
		}

		[Fact]
		public void ResetRefillsDefaultsOnlyOnFirstSideAndThreeApp()
		{
			Form1 form = Open();
			Call(form, "pic6App2_Click");
			F<TextBox>(form, "txt6AppName").Text = "Mine";
			Answer(() => Call(form, "mnuReset_Click"), "Yes");
			Assert.Equal("Internet Explorer", Text(form, "txt6AppName"));
			Assert.Equal(@"\Windows\SPCS_PIE.lnk", Text(form, "ddl6AppPath"));

			F<ComboBox>(form, "ddlCubeSide").SelectedIndex = 1;
			Assert.Equal(new[] { "Sorry, default options are only available on the first 6-App side." }, Answer(() => Call(form, "mnuReset_Click"), "Yes"));
			F<TabControl>(form, "tabControl1").SelectedIndex = 2;
			Assert.Equal(new[] { "Sorry, default options are not available for animations." }, Answer(() => Call(form, "mnuReset_Click"), "Yes"));

			F<TabControl>(form, "tabControl1").SelectedIndex = 1;
			Call(form, "picApp3_Click");
			F<TextBox>(form, "txt3AppName").Text = "Mine";
			F<ComboBox>(form, "ddlIconType").SelectedIndex = 2;
			Answer(() => Call(form, "mnuReset_Click"), "Yes");
			Assert.Equal("On Demand", Text(form, "txt3AppName"));
			Assert.Equal(@"\Windows\MH_03.brn", Text(form, "txt3AppIconPath"));
			F<ComboBox>(form, "ddlIconType").SelectedIndex = 2;
			Assert.Equal(@"\Windows\MH_2_03.brn", Text(form, "txt3AppIconPath"));
		}

		[Fact]
		public void BrowsePutsPickedDevicePathInField()
		{
			Form1 form = Open();
			string[] listed = null;
			Answer(() => Call(form, "btnBrowseIcon_Click"), "OK", d => listed = Pick(d, "Windows", "AL_02.brn"));
			Assert.Equal(@"\Windows\AL_02.brn", Text(form, "txt6AppIconPath"));
			Assert.Equal(new[] { "AL_01.brn", "AL_01_HL.brn", "AL_02.brn", "AL_02_HL.brn", "MH_01.brn", "MH_01_HL.brn" }, listed);

			TreeNode[] scanned = F<TreeNode[]>(form, "DeviceNodes");
			scanned[2].Tag = scanned;
			ComboBox path = F<ComboBox>(form, "ddl6AppPath");
			Answer(() => path.SelectedIndex = path.Items.IndexOf("Browse..."), "OK", d =>
			{
				TreeNode windows = d.Controls[0].Controls.OfType<TreeView>().Single().Nodes[2];
				Assert.Same(scanned, windows.Tag);
				Assert.NotSame(scanned[2], windows);
				listed = Pick(d, @"Windows\Start Menu\Programs\Games", "Solitaire.lnk");
			});
			Assert.Equal(@"\Windows\Start Menu\Programs\Games\Solitaire.lnk", path.Text);
			Assert.Equal(new[] { "Solitaire.lnk" }, listed);

			Answer(() => Call(form, "btnImage1_Click"), "OK", d => d.Close());
			Assert.Equal("", Text(form, "txtImage1"));
			Answer(() => path.SelectedIndex = path.Items.IndexOf("Browse..."), "OK", d => d.Close());
			Assert.Equal(@"\Windows\SoftwareStore.exe", path.Text);
		}

		[Fact]
		public void AboutShowsVersionAndDonateOpensBrowser()
		{
			Form1 form = Open();
			Assert.Equal("Version 1.0", Text(form, "lblVersion"));
			string bin = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			string opened = Path.Combine(bin, "opened");
			File.WriteAllText(Path.Combine(bin, "IExplore"), "#!/bin/sh\necho \"$@\" > \"" + opened + "\"\n");
			Process.Start("chmod", "+x \"" + Path.Combine(bin, "IExplore") + "\"").WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
			try
			{
				Call(form, "linkLabel1_Click");
				for (int i = 0; i < 50 && !File.Exists(opened); i++)
					Thread.Sleep(100);
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
			Assert.StartsWith("https://www.paypal.com/cgi-bin/webscr?cmd=_xclick&business=donations%40mail%2eexample", File.ReadAllText(opened));
			Directory.Delete(bin, true);
		}

		[Fact]
		public void ExitClosesWithSoftResetNoteOnlyAfterSave()
		{
			Form1 form = Open();
			Assert.Empty(Answer(() => Call(form, "mnuExit_Click"), "OK"));
			Assert.True(form.IsDisposed);

			form = Open();
			Save(form);
			Assert.Equal(new[] { "Make sure you soft reset to apply your changes. Enjoy!" }, Answer(() => Call(form, "mnuExit_Click"), "OK"));
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void AboutTabKeepsExitOnlyWhileSecondSideExists()
		{
			Form1 form = Open();
			F<TabControl>(form, "tabControl1").SelectedIndex = 3;
			Assert.True(F<MenuItem>(form, "mnuExit").Enabled);
			Assert.True(dm.DoesSideExist(2));

			File.WriteAllText(Settings, saved.Replace("<Side Number=\"2\">", "<Side Number=\"9\">"));
			Assert.False(dm.DoesSideExist(2));
			F<TabControl>(form, "tabControl1").SelectedIndex = 0;
			F<TabControl>(form, "tabControl1").SelectedIndex = 3;
			Assert.False(F<MenuItem>(form, "mnuExit").Enabled);
		}

		[Fact]
		public void DataManagerNumbersAppsAndRefusesWhatIsNotInFile()
		{
			Assert.True(dm.SetApp3(new App3(2, "TV", "tv.exe", " ", "a", "b", "c", "d")));
			Assert.Equal("TV", dm.GetApp3(1).Name);
			Assert.Equal("Sprint Music", dm.GetApp3(0).Name);
			Assert.True(dm.SetApp6(new App6(0, "Second", "s.exe", " ", "a", "b"), 2));
			Assert.Equal("Second", dm.GetApp6(0, 2).Name);
			Assert.Equal("Software Store", dm.GetApp6(0, 1).Name);

			string before = File.ReadAllText(Settings);
			Assert.False(dm.SetApp6(new App6(0, "Third", "t.exe", " ", "a", "b"), 3));
			Assert.Equal(before, File.ReadAllText(Settings));
		}

		[Fact]
		public void DeviceStorageLinksShortcutsOfSubfolders()
		{
			InstalledApplication app = new DeviceStorage("00000000").GetApplications().Cast<InstalledApplication>().Single(a => a.Name == "Solitaire");
			Assert.Equal(@"\Windows\Start Menu\Programs\Games\Solitaire.lnk", app.Link);
		}
	}
}
