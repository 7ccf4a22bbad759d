using System;
using System.Windows.Forms;

namespace Mwunderground
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main()
		{
			// The message loop runs until MainForm closes, and the app exits with it.
			Application.Run(new MainForm());
		}
	}
}
