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
			// A start that finds no connection closes the form in its constructor, so there is
			// then no loop to run.
			MainForm form = new MainForm();
			if (!form.IsDisposed)
				Application.Run(form);
		}
	}
}
