using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Device;
using Xunit;
using static Tests.Ui;

namespace Tests
{
	public class TerminalTests : IDisposable
	{
		static readonly string[] Terminal =
		{
			"~Platform=ZEM600_TFT", "~SerialNumber=SN7", "~OEMVendor=Acme", "FirmVer=Ver 6.60", "~ProductCode=F18",
			"~ZKFPVersion=10", "MAC=00:17:61:00:00:01", "IPAddress=10.0.0.7", "NetMask=255.0.0.0", "GATEIPAddress=10.0.0.1",
			"VOLUME=67", "OnlyPINCard=1", "DeviceTime=2024-05-06 07:08:09", "Status1=1", "Info2=5",
			"User:1,2,1234", "User:2,1,", "User:3,0,5555",
			"Log:1,1,0,2024-05-06 08:00:01", "Log:A7,1,0,2024-05-06 09:00:00", "Log:3,2,7,2024-05-06 09:15:00",
		};

		readonly DeviceMain form = new DeviceMain();

		public TerminalTests()
		{
			form.Show();
		}

		public void Dispose()
		{
			form.Close();
		}

		List<string> Connect(params string[] extra)
		{
			return Connect(StartDevice(Terminal.Concat(extra).ToArray()));
		}

		List<string> Connect(int port)
		{
			Get<TextBox>(form, "txtIP").Text = "127.0.0.1";
			return Click(form, "btnConnect", port.ToString(), "txtPort");
		}

		string Choose(string combo, int index, string button, string result)
		{
			Get<ComboBox>(form, combo).SelectedIndex = index;
			Click(form, button);
			return Text(form, result);
		}

		[Fact]
		public void StartShowsTitleAndFiveTabs()
		{
			Assert.Equal("Device Control Utility v.1.0.0.0", form.Text);
			Assert.Equal(new[] { "Get", "Set", "Sound", "Status", "Control" }, Get<TabControl>(form, "tcSettingsTabs").TabPages.Cast<TabPage>().Select(p => p.Text));
			Assert.Equal("4370", Text(form, "txtPort"));
			Assert.Equal("", Text(form, "txtIP"));
		}

		[Fact]
		public void ConnectShowsStateAndTicksTheDeviceTimeThenDisconnects()
		{
			Assert.Empty(Connect());
			Assert.Equal("Connected", Text(form, "lblState"));
			Assert.Equal("Disconnect", Text(form, "btnConnect"));
			var start = new DateTime(2024, 5, 6, 7, 8, 9);
			var until = DateTime.Now.AddSeconds(1.5);
			while (DateTime.Now < until)
				Application.DoEvents();
			Assert.Equal(string.Format("Device Time: {0:G}", start.AddSeconds(1)), Text(form, "lblDeviceTime"));
			Assert.Empty(Click(form, "btnConnect"));
			Assert.Equal("Connect", Text(form, "btnConnect"));
			Assert.Equal("Disconnected", Text(form, "lblState"));
			Assert.Equal("Время устройства: -", Text(form, "lblDeviceTime"));
		}

		[Fact]
		public void ConnectErrorsAndButtonsWhileDisconnected()
		{
			Assert.Equal(new[] { "Specify the IP Address and Port" }, Click(form, "btnConnect"));
			Assert.Equal(new[] { "Operation returned error!-1" }, Connect(FreePort()));
			Assert.Equal("Connect", Text(form, "btnConnect"));
			Assert.Equal(new[] { "Not Connected" }, Click(form, "btnGetPlatform"));
		}

		[Fact]
		public void GetTabShowsTheTerminalsValues()
		{
			Connect();
			var expected = new Dictionary<string, string>
			{
				["btnGetPlatform"] = "ZEM600_TFT",
				["btnGetSerialNumber"] = "SN7",
				["btnGetIPSettings"] = "IP Address10.0.0.7Mask255.0.0.0Gateway10.0.0.1",
				["btnGetVendor"] = "Acme",
				["btnGetFirmwareVersion"] = "Ver 6.60",
				["btnGetProductCode"] = "Product CodeF18Set Algorithm Version(0:1.0 1:2.0)10",
				["btnGetDeviceMAC"] = "00:17:61:00:00:01",
				["btnGetSDKVersion"] = typeof(zkemkeeper.CZKEMClass).Assembly.GetName().Version.ToString(),
			};
			foreach (var button in expected)
			{
				Assert.Empty(Click(form, button.Key));
				Assert.Equal(button.Value, Text(form, "txtShow"));
			}
		}

		[Fact]
		public void StatusTabCountsWhatTheTerminalHolds()
		{
			Connect();
			var counts = new[] { 1, 3, 3, 2, 3 };
			int[] positions = { 0, 1, 2, 3, 5 };
			Assert.Equal(counts, positions.Select(p => int.Parse(Choose("cbMemoryStatus", p, "btnGetDeviceStatus", "txtGetDeviceStatus"))));
			Assert.Equal("5", Choose("cbInfo", 1, "btnGetDeviceInfo", "txtGetDeviceInfo"));
		}

		[Fact]
		public void StatusTabAsksForAKindFirst()
		{
			Connect();
			Assert.Equal(new[] { "Select Information Type" }, Click(form, "btnGetDeviceStatus"));
			Assert.Equal(new[] { "Select Information Type" }, Click(form, "btnGetDeviceInfo"));
		}

		[Fact]
		public void DeviceInfoDecodesLanguageBaudRateSwitchesIdleModeAndSpeed()
		{
			Connect("Info3=1", "Info9=3", "Info13=0", "Info14=1", "Info15=2", "Info18=88", "Info29=8");
			Assert.Equal("Ru", Choose("cbInfo", 2, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("9600", Choose("cbInfo", 8, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("Disable", Choose("cbInfo", 12, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("Enable", Choose("cbInfo", 13, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("Enable", Choose("cbInfo", 14, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("Hibernate", Choose("cbInfo", 17, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("Auto", Choose("cbInfo", 28, "btnGetDeviceInfo", "txtGetDeviceInfo"));
		}
	}
}
