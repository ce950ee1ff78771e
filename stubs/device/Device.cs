/*
 * Device stand-in: the panel and terminal hardware is not rebuilt here. This console program
 * holds one device's values (Name=value lines) and records (Kind:fields lines) read from a text
 * file, keeps changes in memory while it runs, prints each request it handles, and answers the
 * plcommpro and zkemkeeper stand-ins on 127.0.0.1, one line per request and per reply:
 *   GET a,b          OK a=1,b=2       (ERR -2 when a name is not held)
 *   SET a=1,b=2      OK
 *   LIST Kind        OK f,f|f,f       (the fields of each record of that kind)
 *   ADD Kind:f,f     OK
 *   DEL Kind:prefix  OK n             (removes the n records that start so)
 *   anything else    OK               (an action such as BEEP or RESTART, shown on the console)
 * Usage: mono DeviceStandIn.exe PORT FILE
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStandIn
{
	public class Device
	{
		readonly Dictionary<string, string> values = new Dictionary<string, string>();
		readonly List<string> records = new List<string>();

		public Device(string file)
		{
			foreach (string line in File.ReadAllLines(file))
			{
				int eq = line.IndexOf('='), colon = line.IndexOf(':');
				if (colon > 0 && (eq < 0 || colon < eq))
					records.Add(line);
				else if (eq > 0)
					values[line.Substring(0, eq)] = line.Substring(eq + 1);
			}
		}

		/// <summary>
		/// Listens on 127.0.0.1 at the port (0: a free one) and returns the port.
		/// </summary>
		public int Start(int port)
		{
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(() =>
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					new Thread(() => Serve(client)) { IsBackground = true }.Start();
				}
			}) { IsBackground = true }.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		void Serve(TcpClient client)
		{
			try
			{
				using (client)
				using (var reader = new StreamReader(client.GetStream()))
				using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" })
				{
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						string reply;
						lock (values)
							reply = Handle(line);
						Console.WriteLine("{0} -> {1}", line.Length > 120 ? line.Substring(0, 120) + "..." : line, reply);
						writer.WriteLine(reply);
					}
				}
			}
			catch (IOException)
			{
			}
		}

		string Handle(string line)
		{
			int space = line.IndexOf(' ');
			string verb = space < 0 ? line : line.Substring(0, space);
			string arg = space < 0 ? "" : line.Substring(space + 1);
			switch (verb)
			{
				case "GET":
					string[] names = arg.Split(',');
					if (!names.All(values.ContainsKey))
						return "ERR -2";
					return "OK " + string.Join(",", names.Select(n => n + "=" + values[n]));
				case "SET":
					foreach (string pair in arg.Split(','))
					{
						int eq = pair.IndexOf('=');
						if (eq < 1)
							return "ERR -2";
						values[pair.Substring(0, eq)] = pair.Substring(eq + 1);
					}
					return "OK";
				case "LIST":
					return "OK " + string.Join("|", records.Where(r => r.StartsWith(arg + ":")).Select(r => r.Substring(arg.Length + 1)));
				case "ADD":
					records.Add(arg);
					return "OK";
				case "DEL":
					return "OK " + records.RemoveAll(r => r.StartsWith(arg));
				default:
					return "OK";
			}
		}

		static void Main(string[] args)
		{
			int port = new Device(args[1]).Start(int.Parse(args[0]));
			Console.WriteLine("Device stand-in for {0} on 127.0.0.1:{1}", args[1], port);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
