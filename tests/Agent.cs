/*
 * Collection fixture for the tests that need a live agent. The constructor starts snmpd on the
 * port FreePort picked and polls with Get until it answers. Session opens sessions to it, and
 * Dispose kills the process. AgentCollection names the "agent" collection, so one process serves
 * every class marked with it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using WelnoRel.CALDEMEX.Snmpbrowser;
using WelnoRel.CALDEMEX.Snmpbrowser.X690;
using Xunit;

/// <summary>
/// Debian's snmpd on 127.0.0.1 at a free high port, with tests/snmpd.conf, for the whole collection.
/// </summary>
public class Agent : IDisposable
{
	public static readonly uint[] Mib2 = { 1, 3, 6, 1, 2 };
	public readonly int Port = FreePort();
	private readonly Process snmpd;

	public Agent()
	{
		string conf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "snmpd.conf");
		// -f keeps snmpd in the foreground so Kill reaches it, -Lo logs to stdout, and -C skips
		// the default configuration files in favour of -c conf.
		ProcessStartInfo start = new ProcessStartInfo("snmpd", "-f -Lo -C -c " + conf + " udp:127.0.0.1:" + Port);
		start.UseShellExecute = false;
		start.RedirectStandardOutput = true;
		start.RedirectStandardError = true;
		snmpd = Process.Start(start);
		// The redirected pipes are drained asynchronously so full buffers cannot stall the daemon.
		snmpd.BeginOutputReadLine();
		snmpd.BeginErrorReadLine();
		// Until it answers, Get throws.
		for (int tries = 0; tries < 100; tries++)
		{
			ManagerSession s = Session("public");
			try
			{
				s.Get(s.VarBind(Mib2));
				return;
			}
			catch (SocketException)
			{
				// At most 100 tries, 100 ms apart, give the daemon about ten seconds to answer.
				System.Threading.Thread.Sleep(100);
			}
			finally
			{
				s.Close();
			}
		}
		throw new InvalidOperationException("snmpd did not answer");
	}

	public ManagerSession Session(string community)
	{
		return new ManagerSession("127.0.0.1", community, Port);
	}

	public static int FreePort()
	{
		UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
		int port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
		probe.Close();
		return port;
	}

	public void Dispose()
	{
		snmpd.Kill();
		snmpd.WaitForExit();
	}
}

[CollectionDefinition("agent")]
public class AgentCollection : ICollectionFixture<Agent>
{
}
