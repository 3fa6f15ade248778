/*
 * Checks the codec and the request encoding without an agent. Values round-trip through Send and
 * SnmpBER, a GetBulkRequest PDU is compared byte for byte, and a hand-written reply decodes to
 * SNMP types. Get7's request is captured by a loopback UDP echo.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using WelnoRel.CALDEMEX.Snmpbrowser;
using WelnoRel.CALDEMEX.Snmpbrowser.X690;
using Xunit;

public class CodecTests
{
	private static Universal ReadBack(Universal u)
	{
		MemoryStream m = new MemoryStream();
		u.Send(m);
		m.Position = 0;
		return new SnmpBER(m);
	}

	[Fact]
	public void ValuesComeBackAsWritten()
	{
		// 300 octets force the long length form, 82 01 2C.
		string longText = new string('x', 300);
		// Arc 32920 encodes as three octets and arc 2097152 as four, 81 80 80 00.
		uint[] oid = { 1, 3, 6, 1, 2, 1, 6, 13, 1, 2, 192, 168, 139, 32920, 2097152 };
		Universal[] back = (Universal[])ReadBack(new Universal(new Universal[] {
			new Universal(-4000000), new Universal(128), new Universal(longText), new Universal(oid), Universal.Null
		})).Value;

		Assert.Equal(-4000000, back[0].Value);
		Assert.Equal(128, back[1].Value);
		Assert.Equal(longText, back[2].Value);
		Assert.Equal(oid, back[3].Value);
		Assert.Null(back[4].Value);
	}

	[Fact]
	public void BuildsTheVarbindAndPduThatGetSends()
	{
		ManagerSession s = new ManagerSession("127.0.0.1", "public", Agent.FreePort());
		MemoryStream m = new MemoryStream();
		s.PDU(SnmpType.GetBulkRequest, s.VarBind(Agent.Mib2)).Send(m);
		s.Close();

		// After A5 and length 21 come the integers 10, 0 and 0, then a list holding one varbind:
		// OID 2B 06 01 02, which is 1.3.6.1.2, and 05 00.
		Assert.Equal(new byte[] { 165, 21, 2, 1, 10, 2, 1, 0, 2, 1, 0, 48, 10, 48, 8, 6, 4, 43, 6, 1, 2, 5, 0 }, m.ToArray());
	}

	[Fact]
	public void ReadsTheTypesAnAgentAnswersWith()
	{
		// The octets hold an IpAddress, a Counter32 written with a leading 00, TimeTicks 7, and an
		// empty EndOfMibView.
		byte[] reply = { 48, 18, 64, 4, 127, 0, 0, 1, 65, 5, 0, 255, 255, 255, 255, 67, 1, 7, 130, 0 };
		Universal[] values = (Universal[])new SnmpBER(new MemoryStream(reply)).Value;

		Assert.Equal("127.0.0.1", values[0].Value);
		Assert.Equal(4294967295u, values[1].Value);
		Assert.Equal(7u, values[2].Value);
		Assert.Null(values[3].Value);
	}

	[Fact]
	public async Task Get7SendsTheTcpConnTableRequest()
	{
		UdpClient echo = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
		ManagerSession s = new ManagerSession("127.0.0.1", "public", ((IPEndPoint)echo.Client.LocalEndPoint).Port);
		// The echo returns the request unchanged, so Get7 parses its own request as the reply.
		Task<Universal> request = Task.Run(() => {
			IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
			byte[] sent = echo.Receive(ref from);
			echo.Send(sent, sent.Length, from);
			return (Universal)new SnmpBER(new MemoryStream(sent));
		});

		Universal[] varbinds = s.Get7(s.VarBind(Agent.Mib2));
		s.Close();
		echo.Close();

		Assert.Equal(new uint[] { 1, 3, 6, 1, 2, 1, 6, 13, 1, 2, 192, 168, 100, 10, 139, 0, 0, 0, 0, 32920 }, varbinds[0][0].Value);
		// Element 2 of the message is the PDU; its third integer must be 33.
		Assert.Equal(33, (await request)[2][2].Value);
	}
}
