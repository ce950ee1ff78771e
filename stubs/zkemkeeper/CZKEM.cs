/*
 * zkemkeeper stand-in: the terminal SDK is not on these machines. CZKEM and CZKEMClass hold only
 * the members that DeviceMain calls, and each carries its call to the device stand-in
 * (stubs/device) over that program's line protocol: values are read and written by name, users
 * (User:number,fingerprints,password), attendance records (Log:user,verify mode,in/out mode,time)
 * and custom voices (Voice:index,base64 bytes) are records. A call that fails returns false and
 * GetLastError gives its code: -1 when there is no connection, -2 when the terminal does not hold
 * what was asked for.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;

namespace zkemkeeper
{
	public interface CZKEM
	{
		bool Connect_Net(string IPAdd, int Port);
		void Disconnect();
		bool GetLastError(ref int dwErrorCode);
		bool RegEvent(int dwMachineNumber, int EventMask);
		bool RefreshData(int dwMachineNumber);
		bool QueryState(ref int State);
		bool SetDeviceCommPwd(int dwMachineNumber, int CommKey);
		bool SetCommPassword(int CommKey);
		bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond);
		bool GetSysOption(int dwMachineNumber, string Option, out string Value);
		bool SetSysOption(int dwMachineNumber, string Option, string Value);
		bool GetPlatform(int dwMachineNumber, ref string Platform);
		bool GetSerialNumber(int dwMachineNumber, out string dwSerialNumber);
		bool GetVendor(ref string strVendor);
		bool GetFirmwareVersion(int dwMachineNumber, ref string strVersion);
		bool GetProductCode(int dwMachineNumber, out string lpszProductCode);
		bool GetDeviceMAC(int dwMachineNumber, ref string sMAC);
		bool GetDeviceIP(int dwMachineNumber, ref string IPAddr);
		bool SetDeviceIP(int dwMachineNumber, string IPAddr);
		bool GetSDKVersion(ref string strVersion);
		bool IsTFTMachine(int dwMachineNumber);
		bool GetDeviceStatus(int dwMachineNumber, int dwStatus, ref int dwValue);
		bool GetDeviceInfo(int dwMachineNumber, int dwInfo, ref int dwValue);
		bool SetDeviceInfo(int dwMachineNumber, int dwInfo, int dwValue);
		bool Beep(int DelayMS);
		bool PlayVoiceByIndex(int Index);
		bool EnableCustomizeVoice(int dwMachineNumber, int VoiceIndex, int Enable);
		bool SetCustomizeVoice(int dwMachineNumber, int VoiceIndex, string FileName);
		bool DelCustomizeVoice(int dwMachineNumber, int VoiceIndex);
		bool RestartDevice(int dwMachineNumber);
		bool PowerOffDevice(int dwMachineNumber);
		bool ClearData(int dwMachineNumber, int DataFlag);
		bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber);
		bool ClearGLog(int dwMachineNumber);
		bool ReadGeneralLogData(int dwMachineNumber);
		bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode, out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode);
		bool GetGeneralLogDataStr(int dwMachineNumber, ref int dwEnrollNumber, ref int dwVerifyMode, ref int dwInOutMode, ref string TimeStr);
	}

	public class CZKEMClass : CZKEM
	{
		const int NoConnection = -1, NotHeld = -2;
		TcpClient client;
		StreamReader reader;
		StreamWriter writer;
		int lastError;
		/// <summary>
		/// The attendance records loaded by ReadGeneralLogData and read one by one; before a load
		/// and after the last record a read returns false.
		/// </summary>
		List<string[]> log;
		int logIndex;

		/// <summary>
		/// Sends one request; returns the reply's text after "OK", or null with the code kept.
		/// </summary>
		string Ask(string request)
		{
			if (client == null)
			{
				lastError = NoConnection;
				return null;
			}
			writer.WriteLine(request);
			string reply = reader.ReadLine() ?? "ERR " + NoConnection;
			if (reply.StartsWith("OK"))
				return reply.Length > 3 ? reply.Substring(3) : "";
			lastError = int.Parse(reply.Substring(4));
			return null;
		}

		bool Get(string name, out string value)
		{
			value = Ask("GET " + name)?.Substring(name.Length + 1);
			return value != null;
		}

		bool Get(string name, ref int value)
		{
			string text;
			if (!Get(name, out text))
				return false;
			value = int.Parse(text);
			return true;
		}

		bool Set(string name, object value)
		{
			return Ask("SET " + name + "=" + value) != null;
		}

		List<string[]> Records(string kind)
		{
			return Ask("LIST " + kind)?.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Split(',')).ToList();
		}

		/// <summary>
		/// Splits a "yyyy-MM-dd HH:mm:ss" text into its fields, as the terminal hands them over.
		/// </summary>
		static void ReadTime(string text, out int year, out int month, out int day, out int hour, out int minute, out int second)
		{
			int[] t = text.Split('-', ' ', ':').Select(int.Parse).ToArray();
			year = t[0]; month = t[1]; day = t[2]; hour = t[3]; minute = t[4]; second = t[5];
		}

		bool Fail(int code)
		{
			lastError = code;
			return false;
		}

		public bool Connect_Net(string IPAdd, int Port)
		{
			try
			{
				client = new TcpClient(IPAdd, Port);
			}
			catch (SocketException)
			{
				client = null;
				return Fail(NoConnection);
			}
			reader = new StreamReader(client.GetStream());
			writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
			return true;
		}

		public void Disconnect()
		{
			client?.Close();
			client = null;
		}

		public bool GetLastError(ref int dwErrorCode)
		{
			dwErrorCode = lastError;
			return true;
		}

		public bool RegEvent(int dwMachineNumber, int EventMask) => Ask("REGEVENT " + EventMask) != null;
		public bool RefreshData(int dwMachineNumber) => Ask("REFRESH") != null;
		public bool Beep(int DelayMS) => Ask("BEEP " + DelayMS) != null;
		public bool PlayVoiceByIndex(int Index) => Ask("PLAYVOICE " + Index) != null;
		public bool EnableCustomizeVoice(int dwMachineNumber, int VoiceIndex, int Enable) => Ask("ENABLEVOICE " + VoiceIndex + " " + Enable) != null;
		public bool RestartDevice(int dwMachineNumber) => Ask("RESTART") != null;
		public bool PowerOffDevice(int dwMachineNumber) => Ask("POWEROFF") != null;
		public bool ClearGLog(int dwMachineNumber) => Ask("DEL Log:") != null;

		/// <summary>
		/// The device stand-in checks no communication password, so there is nothing to keep.
		/// </summary>
		public bool SetCommPassword(int CommKey) => true;

		public bool SetDeviceCommPwd(int dwMachineNumber, int CommKey) => Set("COMKey", CommKey);
		public bool GetSysOption(int dwMachineNumber, string Option, out string Value) => Get(Option, out Value);
		public bool SetSysOption(int dwMachineNumber, string Option, string Value) => Set(Option, Value);
		public bool GetPlatform(int dwMachineNumber, ref string Platform) => Get("~Platform", out Platform);
		public bool GetSerialNumber(int dwMachineNumber, out string dwSerialNumber) => Get("~SerialNumber", out dwSerialNumber);
		public bool GetVendor(ref string strVendor) => Get("~OEMVendor", out strVendor);
		public bool GetFirmwareVersion(int dwMachineNumber, ref string strVersion) => Get("FirmVer", out strVersion);
		public bool GetProductCode(int dwMachineNumber, out string lpszProductCode) => Get("~ProductCode", out lpszProductCode);
		public bool GetDeviceMAC(int dwMachineNumber, ref string sMAC) => Get("MAC", out sMAC);
		public bool GetDeviceIP(int dwMachineNumber, ref string IPAddr) => Get("IPAddress", out IPAddr);
		public bool SetDeviceIP(int dwMachineNumber, string IPAddr) => Set("IPAddress", IPAddr);
		public bool SetDeviceInfo(int dwMachineNumber, int dwInfo, int dwValue) => Set("Info" + dwInfo, dwValue);

		public bool IsTFTMachine(int dwMachineNumber)
		{
			string platform;
			return Get("~Platform", out platform) && platform.Contains("TFT");
		}

		public bool QueryState(ref int State) => Get("State", ref State);
		public bool GetDeviceInfo(int dwMachineNumber, int dwInfo, ref int dwValue) => Get("Info" + dwInfo, ref dwValue);

		public bool GetSDKVersion(ref string strVersion)
		{
			// The real class reports the installed SDK's version. This stub gives the version of
			// its own assembly instead.
			strVersion = typeof(CZKEMClass).Assembly.GetName().Version.ToString();
			return true;
		}

		public bool GetDeviceTime(int dwMachineNumber, ref int dwYear, ref int dwMonth, ref int dwDay, ref int dwHour, ref int dwMinute, ref int dwSecond)
		{
			string value;
			if (!Get("DeviceTime", out value))
				return false;
			ReadTime(value, out dwYear, out dwMonth, out dwDay, out dwHour, out dwMinute, out dwSecond);
			return true;
		}

		/// <summary>
		/// Counts what the terminal holds for users (2), fingerprints (3), passwords (4) and
		/// attendance records (6); the other kinds are the terminal's StatusN values.
		/// </summary>
		public bool GetDeviceStatus(int dwMachineNumber, int dwStatus, ref int dwValue)
		{
			if (dwStatus >= 2 && dwStatus <= 4 || dwStatus == 6)
			{
				List<string[]> records = Records(dwStatus == 6 ? "Log" : "User");
				if (records == null)
					return false;
				dwValue = dwStatus == 3 ? records.Sum(r => int.Parse(r[1])) : dwStatus == 4 ? records.Count(r => r[2] != "") : records.Count;
				return true;
			}
			return Get("Status" + dwStatus, ref dwValue);
		}

		public bool SetCustomizeVoice(int dwMachineNumber, int VoiceIndex, string FileName)
		{
			if (!File.Exists(FileName))
				return Fail(NotHeld);
			return Ask("DEL Voice:" + VoiceIndex + ",") != null
				&& Ask("ADD Voice:" + VoiceIndex + "," + Convert.ToBase64String(File.ReadAllBytes(FileName))) != null;
		}

		public bool DelCustomizeVoice(int dwMachineNumber, int VoiceIndex)
		{
			string removed = Ask("DEL Voice:" + VoiceIndex + ",");
			return removed != null && (removed != "0" || Fail(NotHeld));
		}

		/// <summary>
		/// Clears the attendance records (1) or the users with their enrolments (5).
		/// </summary>
		public bool ClearData(int dwMachineNumber, int DataFlag)
		{
			string kind = DataFlag == 1 ? "Log" : DataFlag == 5 ? "User" : null;
			return kind == null ? Fail(NotHeld) : Ask("DEL " + kind + ":") != null;
		}

		/// <summary>
		/// Backup number 11 removes the user's fingerprints, 10 the password.
		/// </summary>
		public bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
		{
			List<string[]> users = Records("User");
			if (users == null)
				return false;
			string[] user = users.FirstOrDefault(r => r[0] == dwEnrollNumber.ToString());
			if (user == null)
				return Fail(NotHeld);
			if (dwBackupNumber == 11)
				user[1] = "0";
			if (dwBackupNumber == 10)
				user[2] = "";
			return Ask("DEL User:" + user[0] + ",") != null && Ask("ADD User:" + string.Join(",", user)) != null;
		}

		public bool ReadGeneralLogData(int dwMachineNumber)
		{
			log = Records("Log");
			logIndex = 0;
			return log != null;
		}

		bool NextLog(out string[] record)
		{
			record = log != null && logIndex < log.Count ? log[logIndex++] : null;
			return record != null || Fail(NotHeld);
		}

		public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode, out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
		{
			string[] record;
			dwEnrollNumber = null;
			dwVerifyMode = dwInOutMode = dwYear = dwMonth = dwDay = dwHour = dwMinute = dwSecond = 0;
			if (!NextLog(out record))
				return false;
			dwEnrollNumber = record[0];
			dwVerifyMode = int.Parse(record[1]);
			dwInOutMode = int.Parse(record[2]);
			ReadTime(record[3], out dwYear, out dwMonth, out dwDay, out dwHour, out dwMinute, out dwSecond);
			return true;
		}

		public bool GetGeneralLogDataStr(int dwMachineNumber, ref int dwEnrollNumber, ref int dwVerifyMode, ref int dwInOutMode, ref string TimeStr)
		{
			string[] record;
			if (!NextLog(out record))
				return false;
			dwEnrollNumber = int.Parse(record[0]);
			dwVerifyMode = int.Parse(record[1]);
			dwInOutMode = int.Parse(record[2]);
			TimeStr = record[3];
			return true;
		}
	}
}
