/*
 * Validates the agent address and port given on the command line, then fetches two items under the
 * prefix 1.3.6.1.2 over one session. It copies six slot values into a SystemDescription as text,
 * prints them, and returns 1 on a refused argument.
 */
using System;

namespace WelnoRel.CALDEMEX.Snmpbrowser.Example
{
	/// <summary>
	/// Reads a device's information record from an agent: Example.exe address community port
	/// </summary>
	public class Program
	{
		public static int Main(string[] args)
		{
			// args[0] is checked before args[2] is converted, so port text that is not a number
			// makes Convert.ToInt32 throw instead of returning 1. The community, args[1], is not
			// checked.
			clsValidation check = new clsValidation();
			if(!check.isValidIP(args[0]))
			{
				Console.WriteLine("Invalid agent address: " + args[0]);
				return 1;
			}
			int port = Convert.ToInt32(args[2]);
			if(!check.isValidPort(port))
			{
				Console.WriteLine("Invalid port: " + args[2]);
				return 1;
			}

			ManagerSession s = new ManagerSession(args[0], args[1], port);
			ManagerItem system = new ManagerItem(s, new uint[] {1, 3, 6, 1, 2});
			// ManagerTests expects the overload with 3 to start at 1.3.6.1.2.1.25.1.5.0, with a
			// uint in slot 1 and an int in slot 2.
			ManagerItem host = new ManagerItem(s, new uint[] {1, 3, 6, 1, 2}, 3);

			SystemDescription device = new SystemDescription();
			device.sysdes = system.Value.Value.ToString();
			device.sysuptime = system.Value1.Value.ToString();
			device.sysname = system.Value2.Value.ToString();
			device.sysservices = system.Value3.Value.ToString();
			device.sysprocesses = host.Value1.Value.ToString();
			device.sysmemory = host.Value2.Value.ToString();

			Console.WriteLine("sysdes: " + device.sysdes);
			Console.WriteLine("sysuptime: " + device.sysuptime);
			Console.WriteLine("sysname: " + device.sysname);
			Console.WriteLine("sysservices: " + device.sysservices);
			Console.WriteLine("sysprocesses: " + device.sysprocesses);
			Console.WriteLine("sysmemory: " + device.sysmemory);
			s.Close();
			return 0;
		}
	}
}
