/*
 * Windows form that drives a panel through the native plcommpro library over one session handle
 * held in a field. Read buttons share one handler that takes parameter names from the button's Tag
 * and shows the raw reply. Set buttons send a single key=value string built from the shared input
 * box. Date and time travel as one integer, encoded and decoded by a pair of helpers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DeviceCtrlUtil.C3.Properties;

namespace DeviceCtrlUtil.C3
{
	public partial class Form1 : Form
	{
		[DllImport("plcommpro.dll", EntryPoint = "Connect")]
		public static extern IntPtr Connect(string Parameters);

		[DllImport("plcommpro.dll", EntryPoint = "Disconnect")]
		public static extern void Disconnect(IntPtr h);

		[DllImport("plcommpro.dll", EntryPoint = "PullLastError")]
		public static extern int PullLastError();

		[DllImport("plcommpro.dll", EntryPoint = "SetDeviceParam")]
		public static extern int SetDeviceParam(IntPtr h, string itemvalues);

		[DllImport("plcommpro.dll", EntryPoint = "GetDeviceParam")]
		public static extern int GetDeviceParam(IntPtr h, ref byte buffer, int buffersize, string itemvalues);

		/// <summary>
		/// Session handle from Connect; IntPtr.Zero means not connected, and every other handler
		/// passes it to the library unchecked.
		/// </summary>
		IntPtr handle = IntPtr.Zero;

		public Form1()
		{
			InitializeComponent();
		}

		private void btnConnect_Click(object sender, EventArgs e)
		{
			// A live handle turns this click into a disconnect: the return ends the handler, and
			// finally clears the handle and button text even if Disconnect throws.
			if (handle != IntPtr.Zero)
			{
				try
				{
					Disconnect(handle);
					btnConnect.Text = Resources.sConnect;
					return;
				}
				catch
				{
				}
				finally
				{
					handle = IntPtr.Zero;
					btnConnect.Text = Resources.sConnect;
				}
			}
			// Port and address are taken from the text boxes as typed, with a 2000 timeout and an
			// empty password.
			string Parameters = $"protocol=TCP,ipaddress={txtIP.Text},port={txtPort.Text},timeout=2000,passwd=";
			handle = Connect(Parameters);

			// Connect signals failure with a zero handle; the numeric code comes only from
			// PullLastError.
			if (handle == IntPtr.Zero)
			{
				int iErrorCode = PullLastError();
				MessageBox.Show($"{Resources.sConnectFailed}{iErrorCode}");
				return;
			}

			MessageBox.Show(Resources.sConnectOK);
			btnConnect.Text = Resources.sDisconnect;
		}

		private void btnSetDeviceIP_Click(object sender, EventArgs e)
		{
			string Parameters = $"IPAddress={txtSet.Text}";

			int ret = SetDeviceParam(handle, Parameters);

			// Zero or positive means success, the same test used by every set and get call here.
			if (ret >= 0)
			{
				MessageBox.Show(Resources.sSetDeviceParamOK);
			}
			else
			{
				ret = PullLastError();
				MessageBox.Show($"{Resources.sSetIPAddressFailed}{ret}");
			}
		}

		private void btnSetNetworkMask_Click(object sender, EventArgs e)
		{
			string Parameters = $"NetMask={txtSet.Text}";

			int ret = SetDeviceParam(handle, Parameters);

			if (ret >= 0)
			{
				MessageBox.Show(Resources.sSetDeviceParamOK);
			}
			else
			{
				ret = PullLastError();
				MessageBox.Show($"{Resources.sSetNetMaskFailed}{ret}");
			}
		}

		// get, show the setting info

		private void GetParam(object sender, EventArgs e)
		{
			int iBufferLen = 1024 * 1024 * 10; // 10M
			byte[] buf = new byte[iBufferLen];
			// Tag holds comma separated parameter names such as "IPAddress,NetMask"; passing
			// buf[0] by ref gives the library the start of the array.
			string Parameters = (string)((Button)sender).Tag;

			int ret = GetDeviceParam(handle, ref buf[0], iBufferLen, Parameters);

			if (ret >= 0)
			{
				// The whole buffer is decoded with the system default code page and shown as
				// returned.
				txtShow.Text = System.Text.Encoding.Default.GetString(buf);
			}
			else
			{
				MessageBox.Show($"{Resources.sGetDeviceParamError}{PullLastError()}.");
			}
		}

		#region DateTime settings

		private void bSetDateTime_Click(object sender, EventArgs e)
		{
			// txtSet.Text must set yyyy-MM-dd HH:mm:ss format.
			DateTime dt = DateTime.Now;

			// Only this exact pattern in invariant culture is accepted; any other input shows the
			// parse message with the current local time as a format hint.
			if (DateTime.TryParseExact(txtSet.Text, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dt))
			{
				int dtInt = ConvertToInt(dt);
				var dtValueStr = string.Format("DateTime={0}", dtInt);
				int ret = SetDeviceParam(handle, dtValueStr);

				if (ret >= 0)
				{
					MessageBox.Show(Resources.sSetDeviceParamOK);
				}
				else
				{
					ret = PullLastError();
					MessageBox.Show($"{Resources.sSetDateTimeFailed}{ret}");
				}
			}
			else
			{
				MessageBox.Show(Resources.sDateTimeParseFailed + "(" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")");
			}
		}

		/// <summary>
		/// Set the device date and time
		/// </summary>
		/// <param name="dt"></param>
		private void SetDeviceTime(DateTime dt)
		{
			int dtInt = ConvertToInt(dt);
			var dtValueStr = "DateTime=" + dtInt;
			int ret = SetDeviceParam(handle, dtValueStr);
			if (ret < 0)
			{
				MessageBox.Show("Failed to SetDateTime:" + dt.ToString());
				return;
			}
		}

		/// <summary>
		/// convert to device defined 
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		private int ConvertToInt(DateTime dt)
		{
			// Counts seconds from 2000 with every month as 31 days and every year as 372 days.
			// Example: 2001-02-03 04:05:06 gives (372+31+2)*86400 + 14400 + 300 + 6 = 35006706.
			// Years before 2000 give negative values.
			return ((((dt.Year - 2000) * 12 * 31 + ((dt.Month - 1) * 31) + (dt.Day - 1)) * (24 * 60 * 60)) + (dt.Hour * 60 * 60) + (dt.Minute * 60) + dt.Second);
		}

		/// <summary>
		/// Reverses ConvertToInt by the same factors: 35006706 yields second 6, minute 5, hour 4,
		/// day 405%31+1 = 3, month 13%12+1 = 2, year 2001.
		/// </summary>
		private DateTime ConvertToDateTime(int tt)
		{
			int second = tt % 60;
			int minute = (tt / 60) % 60;
			int hour = (tt / 3600) % 24;
			int day = (tt / 86400) % 31 + 1;
			int month = (tt / 86400 / 31) % 12 + 1;
			int year = (tt / 86400 / 31 / 12) + 2000;
			return new DateTime(year, month, day, hour, minute, second);
		}

		/// <summary>
		/// Returns null when the read fails or no DateTime= pair appears in the comma separated
		/// reply.
		/// </summary>
		DateTime? GetDeviceTime()
		{
			int iBufferLen = 1024 * 1024 * 10; // 10M
			byte[] buf = new byte[iBufferLen];

			int ret = GetDeviceParam(handle, ref buf[0], iBufferLen, "DateTime");
			DateTime? dtRet = null;
			if (ret >= 0)
			{
				string[] paramList = (System.Text.Encoding.Default.GetString(buf)).Split(new string[]{","}, StringSplitOptions.RemoveEmptyEntries);
				foreach (string item in paramList)
				{
					string[] keyValue = item.Split('=');
					if (keyValue[0] == "DateTime")
					{
						int dt = Convert.ToInt32(keyValue[1]);
						dtRet =ConvertToDateTime(dt);
					}
				}
			}
			return dtRet;
		}

		private void bGetDateTime_Click(object sender, EventArgs e)
		{
			int iBufferLen = 1024 * 1024 * 10; // 10M
			byte[] buf = new byte[iBufferLen];
			string Parameters = (string)((Button)sender).Tag;

			int ret = GetDeviceParam(handle, ref buf[0], iBufferLen, Parameters);

			if (ret >= 0)
			{
				var dtParam = System.Text.Encoding.Default.GetString(buf);
				// A reply not starting with DateTime= leaves the display unchanged and shows no
				// message.
				if (dtParam.StartsWith("DateTime="))
				{
					int times = 0;

					if (int.TryParse(dtParam.Replace("DateTime=", ""), out times))
					{
						txtShow.Text = ConvertToDateTime(times).ToString("yyyy-MM-dd HH:mm:ss");
					}
					else
					{
						MessageBox.Show(Resources.sDateTimeParseFailed);
					}
				}
			}
			else
			{
				MessageBox.Show($"{Resources.sGetDeviceParamError}{PullLastError()}.");
			}
		}
		#endregion
	}
}
