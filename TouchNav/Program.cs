using System;

namespace TouchNav
{
	/// <summary>
	/// Entry point that runs the hidden main form until the exit menu ends the application.
	/// </summary>
	static class Program
	{

		[MTAThread]
		static void Main()
		{
			System.Windows.Forms.Application.Run(new MainForm());

		}




	}
}
