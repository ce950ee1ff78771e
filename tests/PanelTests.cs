using System;
using DeviceCtrlUtil.C3;
using Xunit;
using static Tests.Ui;

namespace Tests
{
	public class PanelTests : IDisposable
	{
		readonly Form1 form = new Form1();
		readonly int port = StartDevice("IPAddress=10.0.0.5", "NetMask=255.0.0.0", "~SerialNumber=SN42", "DateTime=772623000");

		public PanelTests()
		{
			form.Show();
		}

		public void Dispose()
		{
			form.Close();
		}

		[Fact]
		public void StartShowsConnectionBoxAndBothTabs()
		{
			Assert.Equal("", Text(form, "txtIP"));
			Assert.Equal("4370", Text(form, "txtPort"));
			Assert.Equal("Connect", Text(form, "btnConnect"));
			Assert.Equal("Get", Text(form, "tpGetOptions"));
			Assert.Equal("Set", Text(form, "tpSetOptions"));
		}

		[Fact]
		public void ConnectAndDisconnectToggleTheButton()
		{
			Assert.Equal(new[] { "Connect device success" }, Connect(form, port));
			Assert.Equal("Disconnect", Text(form, "btnConnect"));
			Assert.Empty(Click(form, "btnConnect"));
			Assert.Equal("Connect", Text(form, "btnConnect"));
		}

		[Fact]
		public void ConnectFailureShowsTheCode()
		{
			// FreePort's listener is already stopped, so the connection is refused and the form
			// shows code -1.
			Assert.Equal(new[] { "Connect device failed, error code =-1" }, Connect(form, FreePort()));
			Assert.Equal("Connect", Text(form, "btnConnect"));
		}

		[Fact]
		public void GetButtonsShowThePanelsReply()
		{
			Connect(form, port);
			Click(form, "btnGetSerialNumber");
			Assert.Equal("~SerialNumber=SN42", Text(form, "txtShow"));
			Click(form, "btnGetIPSettings");
			Assert.Equal("IPAddress=10.0.0.5,NetMask=255.0.0.0", Text(form, "txtShow"));
		}

		[Fact]
		public void NameThePanelLacksShowsTheCode()
		{
			Connect(form, port);
			Assert.Equal(new[] { "Get device parameter failed, error code =-2." }, Click(form, "btnGetFirmwareVersion"));
		}

		[Fact]
		public void GetDateTimeDecodesThePanelsInteger()
		{
			Connect(form, port);
			Click(form, "bGetDateTime");
			Assert.Equal("2024-01-15 09:30:00", Text(form, "txtShow"));
		}

		[Fact]
		public void SetIPAddressAndNetMaskAreStored()
		{
			Connect(form, port);
			Assert.Equal(new[] { "Set device parameter success" }, Click(form, "btnSetDeviceIP", "10.1.2.3"));
			Assert.Equal(new[] { "Set device parameter success" }, Click(form, "btnSetNetworkMask", "255.255.0.0"));
			Click(form, "btnGetIPSettings");
			Assert.Equal("IPAddress=10.1.2.3,NetMask=255.255.0.0", Text(form, "txtShow"));
		}

		[Fact]
		public void SetWithoutConnectionShowsTheCode()
		{
			// No Connect comes first, so the set fails with -1.
			Assert.Equal(new[] { "Set IP Address failed, error code =-1" }, Click(form, "btnSetDeviceIP", "10.1.2.3"));
		}

		[Fact]
		public void SetDateTimeRoundTripsAndRejectsOtherFormats()
		{
			Connect(form, port);
			Assert.Equal(new[] { "Set device parameter success" }, Click(form, "bSetDateTime", "2024-02-29 13:45:10"));
			Click(form, "bGetDateTime");
			Assert.Equal("2024-02-29 13:45:10", Text(form, "txtShow"));
			// A date in another format is refused with a message that names the yyyy-MM-dd
			// HH:mm:ss form.
			string message = Assert.Single(Click(form, "bSetDateTime", "29.02.2024"));
			Assert.Matches(@"^Unable to parse received value as DateTime\(\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\)$", message);
		}
	}
}
