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
		/// <summary>
		/// User records are number,fingerprints,password: 3 users, 2+1+0 = 3 fingerprints and 2
		/// passwords. Of the three Log records, the one of user A7 has no numeric user number. The
		/// status counts and export lines below are traced from these values.
		/// </summary>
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
			return Ui.Connect(form, StartDevice(Terminal.Concat(extra).ToArray()));
		}

		/// <summary>
		/// Selects an entry of the combo, clicks the button and returns the text of the box the
		/// result is written to.
		/// </summary>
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
			var until = DateTime.Now.AddSeconds(5);
			// The device time label is filled from a timer, so the loop pumps messages for at most
			// five seconds until the label leaves its empty text; the first value shown is one
			// second past the stored 07:08:09.
			while (Text(form, "lblDeviceTime") == "Device Time: -" && DateTime.Now < until)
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
			// FreePort gives a port with no listener, so the connection fails with -1, the stub's
			// no-connection code.
			Assert.Equal(new[] { "Operation returned error!-1" }, Ui.Connect(form, FreePort()));
			Assert.Equal("Connect", Text(form, "btnConnect"));
			Assert.Equal(new[] { "Not Connected" }, Click(form, "btnGetPlatform"));
		}

		[Fact]
		public void GetTabShowsTheTerminalsValues()
		{
			Connect();
			// Several buttons join more than one value. IP settings show IPAddress, NetMask and
			// GATEIPAddress. The product code is followed by ~ZKFPVersion. The SDK version is the
			// stub assembly's own version.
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
			// Administrators (a value of the terminal), users, fingerprints, passwords, attendance records.
			int[] positions = { 0, 1, 2, 3, 5 };
			// Traced through the stub's GetDeviceStatus: Status1 gives 1, there are three User
			// records, fingerprints 2+1+0 = 3, passwords 1234 and 5555 make 2, and there are three
			// Log records.
			Assert.Equal(new[] { "1", "3", "3", "2", "3" }, positions.Select(p => Choose("cbMemoryStatus", p, "btnGetDeviceStatus", "txtGetDeviceStatus")));
			// Gives the stored Info2=5.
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
			// Each index n of cbInfo reads the value Info(n+1) added here, which the form turns
			// into a word or a baud rate; for example, Info18=88 at index 17 shows as Hibernate.
			Connect("Info3=1", "Info9=3", "Info13=0", "Info14=1", "Info15=2", "Info18=88", "Info29=8");
			Assert.Equal("Ru", Choose("cbInfo", 2, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("9600", Choose("cbInfo", 8, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("Disable", Choose("cbInfo", 12, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("Enable", Choose("cbInfo", 13, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("Enable", Choose("cbInfo", 14, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("Hibernate", Choose("cbInfo", 17, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("Auto", Choose("cbInfo", 28, "btnGetDeviceInfo", "txtGetDeviceInfo"));
		}

		/// <summary>
		/// Prefix of every success message; the form then appends a label and "Current Value :"
		/// with the value.
		/// </summary>
		const string Set = "Setting command has been successfully sent!";

		[Fact]
		public void SetTabStoresNetworkSettings()
		{
			Connect();
			// An empty box is refused with a message.
			Assert.Equal(new[] { "IP Address is required" }, Click(form, "btnSetDeviceIP", ""));
			Assert.Equal(new[] { Set + "IP addressCurrent Value : 10.1.2.3" }, Click(form, "btnSetDeviceIP", "10.1.2.3"));
			Assert.Equal(new[] { Set + "NetMaskCurrent Value : 255.255.0.0" }, Click(form, "btnSetNetworkMask", "255.255.0.0"));
			Assert.Equal(new[] { Set + "GATEIPAddressCurrent Value : 10.1.2.254" }, Click(form, "btnSetGateway", "10.1.2.254"));
			Assert.Equal(new[] { Set + "UDPPortCurrent Value : 5005" }, Click(form, "btnSetPort", "5005"));
			Click(form, "btnGetIPSettings");
			Assert.Equal("IP Address10.1.2.3Mask255.255.0.0Gateway10.1.2.254", Text(form, "txtShow"));
		}

		[Fact]
		public void SetTabStoresDeviceInfoAndChecksForAnEmptyBox()
		{
			Connect();
			Assert.Equal(new[] { "Please input the delay time" }, Click(form, "btnSetLockDelay", ""));
			Assert.Equal(new[] { "Please input the 1:N threshold value first" }, Click(form, "btn1nThreshold", ""));
			Assert.Equal(new[] { "Please input the repeated record delay value first" }, Click(form, "btnRepRecDelay", ""));
			Assert.Equal(new[] { Set + "Lock DelayCurrent Value : 7" }, Click(form, "btnSetLockDelay", "7"));
			Assert.Equal(new[] { Set + "1:N ThresholdCurrent Value : 40" }, Click(form, "btn1nThreshold", "40"));
			Assert.Equal(new[] { Set + "Rep Rec DelayCurrent Value : 3" }, Click(form, "btnRepRecDelay", "3"));
			// cbInfo indices 4, 22 and 7 read Info5, Info23 and Info8, where the lock delay, the
			// threshold and the record delay were stored.
			Assert.Equal("7", Choose("cbInfo", 4, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("40", Choose("cbInfo", 22, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal("3", Choose("cbInfo", 7, "btnGetDeviceInfo", "txtGetDeviceInfo"));
			Assert.Equal(new[] { "Please input the beep time first" }, Click(form, "btnBeep", ""));
			Click(form, "btnBeep", "200");
			Assert.Contains("BEEP 200 -> OK", DeviceConsole.ToString());
		}

		[Fact]
		public void AlgorithmVersionIsTenOrNine()
		{
			Connect();
			// An input of 11 is stored as 9, and the product code display then ends with 9 instead
			// of the stored 10.
			Assert.Equal(new[] { Set + "Math versionCurrent Value : 9" }, Click(form, "btnChangeTo9", "11"));
			Click(form, "btnGetProductCode");
			Assert.EndsWith("9", Text(form, "txtShow"));
			Assert.Equal(new[] { Set + "Math versionCurrent Value : 10" }, Click(form, "btnChangeTo9", "10"));
		}

		[Fact]
		public void AlgorithmVersionOfAnEXTerminalAsksTwiceAndNoStops()
		{
			// For this product code the form asks before changing. Answering No to the first box
			// leaves the value at 10. Answering Yes raises three boxes, the last being the success
			// message.
			Connect("~ProductCode=FP EX");
			Get<TextBox>(form, "txtSet").Text = "9";
			Assert.Single(Click(form, "btnChangeTo9", DialogResult.No));
			Click(form, "btnGetProductCode");
			Assert.EndsWith("10", Text(form, "txtShow"));
			List<string> asked = Click(form, "btnChangeTo9", DialogResult.Yes);
			Assert.Equal(3, asked.Count);
			Assert.Equal(Set + "Math versionCurrent Value : 9", asked[2]);
		}

		[Fact]
		public void CardOnlyMessagesAgreeWithTheStoredValue()
		{
			Connect();
			// OnlyPINCard starts at 1. Each button reports a change once; clicked again, it only
			// says the setting is already in that state.
			Assert.Equal(new[] { Set + "MultifactorCurrent Value : Disabled" }, Click(form, "btnCardOnlyEnable"));
			Assert.Equal(new[] { "Multifactor is disabled" }, Click(form, "btnCardOnlyEnable"));
			Assert.Equal(new[] { Set + "MultifactorCurrent Value : Enabled" }, Click(form, "btnCardOnlyDisable"));
			Assert.Equal(new[] { "Multifactor is enabled" }, Click(form, "btnCardOnlyDisable"));
		}

		[Fact]
		public void SoundTabPlaysUploadsDeletesAndSetsTheVolume()
		{
			Get<ComboBox>(form, "cbVoiceType").SelectedIndex = 2;
			Connect();
			// Selecting index 3 after connecting makes the form send PLAYVOICE 3.
			Get<ComboBox>(form, "cbVoiceType").SelectedIndex = 3;
			Assert.Contains("PLAYVOICE 3 -> OK", DeviceConsole.ToString());
			// Without a file the dialog is cancelled, and the title, where the form shows the
			// call's result, stays unchanged.
			Click(form, "btnSetCustomVoice");
			Assert.Equal("Device Control Utility v.1.0.0.0", form.Text);
			string wav = System.IO.Path.GetTempFileName();
			System.IO.File.WriteAllBytes(wav, new byte[] { 82, 73, 70, 70, 1, 2, 3 });
			Click(form, "btnSetCustomVoice", file: wav);
			Assert.Equal("True", form.Text);
			Assert.Contains("ADD Voice:3,UklGRgECAw== -> OK", DeviceConsole.ToString());
			Click(form, "btnDelCustomVoice");
			Assert.Equal("True", form.Text);
			Click(form, "btnSetCustomVoice");
			Click(form, "btnDelCustomVoice");
			// The first delete removed voice 3 and the cancelled upload put nothing back, so DEL
			// removes 0 records and the stub's DelCustomizeVoice returns False.
			Assert.Equal("False", form.Text);
			Click(form, "btnGetVolume");
			Assert.Equal("67", Text(form, "lblVolumeValue"));
			// Reading the volume fills both the label and the scroll bar; Apply sends the bar's
			// value.
			Assert.Equal(67, Get<HScrollBar>(form, "hsbSetVolume").Value);
			Get<HScrollBar>(form, "hsbSetVolume").Value = 80;
			Assert.Equal(new[] { Set + "VOLUMECurrent Value : 80" }, Click(form, "btnApplyVolume"));
			Click(form, "btnGetVolume");
			Assert.Equal("80", Text(form, "lblVolumeValue"));
		}

		[Fact]
		public void ControlTabReachesTheTerminalAndDeletesItsData()
		{
			Connect();
			Click(form, "btnRestartDevice");
			Assert.Contains("RESTART -> OK", DeviceConsole.ToString());
			// The number box's starting value deletes user 1: fingerprints fall from 3 to 1 and
			// passwords from 2 to 1, which are that user's two fingerprints and password 1234.
			Assert.Equal(new[] { "DeleteEnrollData= True" }, Click(form, "buttonDeleteUser"));
			Assert.Equal("1", Choose("cbMemoryStatus", 2, "btnGetDeviceStatus", "txtGetDeviceStatus"));
			Assert.Equal("1", Choose("cbMemoryStatus", 3, "btnGetDeviceStatus", "txtGetDeviceStatus"));
			Get<NumericUpDown>(form, "numericUpDownUserNumber").Value = 99;
			// No user 99 is held, so the stub fails and the form shows False.
			Assert.Equal(new[] { "DeleteEnrollData= False" }, Click(form, "buttonDeleteUser"));
			Assert.Equal(new[] { "Data " }, Click(form, "btnClearAllData"));
			// After clearing, the user count at position 1 is 0.
			Assert.Equal("0", Choose("cbMemoryStatus", 1, "btnGetDeviceStatus", "txtGetDeviceStatus"));
			Click(form, "btnPowerOffDevice");
			Assert.Contains("POWEROFF -> OK", DeviceConsole.ToString());
			// Powering off leaves the form disconnected.
			Assert.Equal("Connect", Text(form, "btnConnect"));
		}

		/// <summary>
		/// Clicks export, expects exactly the one question box, saves to a new temporary file
		/// through the save dialog and returns the lines written.
		/// </summary>
		string[] Export(string asked)
		{
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".txt");
			Assert.Equal(new[] { asked }, Click(form, "buttonExportEvents", file: file));
			return System.IO.File.ReadAllLines(file);
		}

		/// <summary>
		/// Builds one export line in the form's layout; the DateTime part uses the current
		/// culture's default format.
		/// </summary>
		static string Event(int user, string inOut, string kind, int hour, int minute, int second)
		{
			return string.Format("UserId: {0}, InOut: {1}, Kind: {2}, DateTime: {3}", user, inOut, kind, new DateTime(2024, 5, 6, hour, minute, second));
		}

		[Fact]
		public void ExportWritesTheTftLogAgainEachTimeUntilCleared()
		{
			Connect("Log:2,0,2,2024-05-06 10:00:00");
			// The question counts 4 records, but the A7 record is left out of the file. Verify
			// modes 1, 2 and 0 are written as Fingerprint, Card and Password, and in/out modes 0,
			// 7 and 2 as GenericCheckIn, AccessDenied and GenericCheckOut.
			string[] expected =
			{
				Event(1, "GenericCheckIn", "Fingerprint", 8, 0, 1),
				Event(3, "AccessDenied", "Card", 9, 15, 0),
				Event(2, "GenericCheckOut", "Password", 10, 0, 0),
			};
			Assert.Equal(expected, Export("Количество событий на устройстве: 4. Сохранить их?"));
			// A second export gives the same lines, so reading the log leaves it on the terminal.
			Assert.Equal(expected, Export("Количество событий на устройстве: 4. Сохранить их?"));
			Assert.Equal(new[] { "Удалить все события на устройстве?", "Все события удалены" }, Click(form, "buttonEventsClear"));
			// After clearing, export ends with a single message saying the terminal holds no
			// events.
			Assert.Equal(new[] { "Терминал не содержит событий" }, Click(form, "buttonExportEvents"));
		}

		[Fact]
		public void ExportFromFingerPassV8SwapsInOutModes()
		{
			// For this product code, in/out modes 2 and 3 come out as GenericCheckIn and
			// GenericCheckOut, whereas the TFT test wrote 2 as GenericCheckOut. Items 2 and 3 of
			// the file are the added records because the A7 record is skipped.
			Connect("~ProductCode=Finger Pass V8", "Log:2,0,2,2024-05-06 10:00:00", "Log:2,0,3,2024-05-06 11:00:00");
			string[] lines = Export("Количество событий на устройстве: 5. Сохранить их?");
			Assert.Equal(Event(2, "GenericCheckIn", "Password", 10, 0, 0), lines[2]);
			Assert.Equal(Event(2, "GenericCheckOut", "Password", 11, 0, 0), lines[3]);
		}

		[Fact]
		public void ExportFromBlackAndWhiteSkipsUnreadableTimes()
		{
			// The platform text has no TFT, so the stub's IsTFTMachine is false. The record timed
			// 06.05.2024 09:00 is counted in the question (3) but is not written to the file.
			int port = StartDevice("~Platform=ZEM510_BW", "~ProductCode=F4", "DeviceTime=2024-05-06 07:08:09",
				"Log:1,1,0,2024-05-06 08:00:01", "Log:3,1,0,06.05.2024 09:00", "Log:2,0,7,2024-05-06 09:15:00");
			Ui.Connect(form, port);
			Assert.Equal(new[] { Event(1, "GenericCheckIn", "Fingerprint", 8, 0, 1), Event(2, "AccessDenied", "Password", 9, 15, 0) },
				Export("Количество событий на устройстве: 3. Сохранить их?"));
		}
	}
}
