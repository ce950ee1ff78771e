/*
 * Starts the application with visual styles and runs DeviceMain as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Device
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new DeviceMain());
		}
	}
}
