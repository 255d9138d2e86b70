using System;

namespace CubeDAL
{
	/// <summary>
	/// One app of a 6-app side: Index counts from 0 within its side.
	/// </summary>
	public class App6
	{
		public int Index;
		public string Name = string.Empty;
		public string Path = string.Empty;
		public string Param = string.Empty;
		public string IconPath = string.Empty;
		public string IconPressPath = string.Empty;

		public App6()
		{
		}

		public App6(int Index, string Name, string Path, string Param, string IconPath, string IconPressPath)
		{
			this.Index = Index;
			this.Name = Name;
			this.Path = Path;
			this.Param = Param;
			this.IconPath = IconPath;
			this.IconPressPath = IconPressPath;
		}
	}

	/// <summary>
	/// One app of the 3-app side: Index counts from 1, and two more icons show while it plays.
	/// </summary>
	public class App3 : App6
	{
		public string IconPlayingPath = string.Empty;
		public string IconPlayingPressPath = string.Empty;

		public App3()
		{
		}

		public App3(int Index, string Name, string Path, string Param, string IconPath, string IconPressPath, string IconPlayingPath, string IconPlayingPressPath)
			: base(Index, Name, Path, Param, IconPath, IconPressPath)
		{
			this.IconPlayingPath = IconPlayingPath;
			this.IconPlayingPressPath = IconPlayingPressPath;
		}
	}
}
