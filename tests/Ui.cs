using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Drives a form as a user would: the device stand-in on a free loopback port, the form's own
	/// controls, and the message boxes it shows read and closed.
	/// </summary>
	static class Ui
	{
		/// <summary>
		/// What the device stand-ins print, each request they handle.
		/// </summary>
		public static readonly StringWriter DeviceConsole = new StringWriter();

		public static int StartDevice(params string[] lines)
		{
			Console.SetOut(DeviceConsole);
			string file = Path.GetTempFileName();
			File.WriteAllLines(file, lines);
			return new DeviceStandIn.Device(file).Start(0);
		}

		public static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public static T Get<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); ; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
				if (field != null)
					return (T)field.GetValue(owner);
			}
		}

		public static string Text(Form form, string name)
		{
			return Get<Control>(form, name).Text.TrimEnd('\0');
		}

		/// <summary>
		/// Clicks the button, answers each message box it shows, chooses the file in a file dialog
		/// (or cancels it when there is none), and returns the boxes' texts.
		/// </summary>
		public static List<string> Click(Form form, string button, DialogResult answer = DialogResult.OK, string file = null)
		{
			var texts = new List<string>();
			var timer = new Timer { Interval = 20 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
				{
					texts.Add(Get<string>(box, "msgbox_text"));
					box.DialogResult = answer;
					box.Close();
				}
				foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToList())
				{
					var chooser = Get<FileDialog>(dialog, "owner");
					if (file != null)
						Get<ComboBox>(chooser, "fileNameComboBox").Text = file;
					Get<Button>(chooser, file == null ? "cancelButton" : "openSaveButton").PerformClick();
				}
			};
			var control = Get<Button>(form, button);
			// A button on a tab that is not shown cannot be clicked: the user opens its tab first.
			for (Control parent = control.Parent; parent != null; parent = parent.Parent)
				if (parent is TabPage page)
					((TabControl)page.Parent).SelectedTab = page;
			timer.Start();
			control.PerformClick();
			timer.Stop();
			return texts;
		}

		public static List<string> Click(Form form, string button, string input, string box = "txtSet")
		{
			Get<TextBox>(form, box).Text = input;
			return Click(form, button);
		}

		/// <summary>
		/// Connects either program to 127.0.0.1 at the port, through its connection box.
		/// </summary>
		public static List<string> Connect(Form form, int port)
		{
			Get<TextBox>(form, "txtIP").Text = "127.0.0.1";
			return Click(form, "btnConnect", port.ToString(), "txtPort");
		}
	}
}
