using System;
using System.Collections;
using System.IO;

namespace CubeDAL
{
	public class InstalledApplication
	{
		public string Name;
		public string Link;
	}

	/// <summary>
	/// Reads the device's storage, whose paths start at "\"; here that is the working directory.
	/// </summary>
	public class DeviceStorage
	{
		private const string ProgramsPath = "\\Windows\\Start Menu\\Programs";

		public DeviceStorage(string Key)
		{
		}

		/// <summary>
		/// Lists the shortcuts of the start menu and its subfolders, sorted by file name: Name is the
		/// file name without .lnk, and Link the shortcut's device path.
		/// </summary>
		public ArrayList GetApplications()
		{
			DirectoryInfo di = new DirectoryInfo(("." + ProgramsPath).Replace('\\', Path.DirectorySeparatorChar));
			FileInfo[] files = di.GetFiles("*.lnk", SearchOption.AllDirectories);
			Array.Sort(files, delegate(FileInfo x, FileInfo y) { return x.Name.CompareTo(y.Name); });

			ArrayList apps = new ArrayList();
			foreach (FileInfo fi in files)
			{
				InstalledApplication app = new InstalledApplication();
				app.Name = Path.GetFileNameWithoutExtension(fi.Name);
				app.Link = ProgramsPath + fi.FullName.Substring(di.FullName.Length).Replace(Path.DirectorySeparatorChar, '\\');
				apps.Add(app);
			}
			return apps;
		}
	}
}
