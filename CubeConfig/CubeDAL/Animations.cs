using System;

namespace CubeDAL
{
	public enum AnimationType
	{
		QuickDialRotation,
		MiniMediaHubRotation,
		AppLauncherRotation,
		QuickDialUpDown,
		MiniMediaHubUpDown,
		AppLauncherUpDown
	}

	/// <summary>
	/// The images of one animation; the Up/Down types show five of them.
	/// </summary>
	public class Animations
	{
		public AnimationType AnimationType;
		public string Image1Path = string.Empty;
		public string Image2Path = string.Empty;
		public string Image3Path = string.Empty;
		public string Image4Path = string.Empty;
		public string Image5Path = string.Empty;
		public string Image6Path = string.Empty;

		public Animations()
		{
		}

		public Animations(AnimationType AnimationType, string Image1Path, string Image2Path, string Image3Path, string Image4Path, string Image5Path, string Image6Path)
		{
			this.AnimationType = AnimationType;
			this.Image1Path = Image1Path;
			this.Image2Path = Image2Path;
			this.Image3Path = Image3Path;
			this.Image4Path = Image4Path;
			this.Image5Path = Image5Path;
			this.Image6Path = Image6Path;
		}
	}
}
