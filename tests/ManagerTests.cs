/*
 * Runs ManagerSession and ManagerItem against the shared snmpd fixture, with each test on its own
 * "public" session that Dispose closes. The ManagerItem constructor overloads are told apart by
 * where slot 0's OID lands and by what types the slots hold. The cases cover the system group,
 * host tables, the TCP connection table, a varbind already held, communities of other lengths, and
 * the failures when nothing listens or the listener stays silent.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using WelnoRel.CALDEMEX.Snmpbrowser;
using WelnoRel.CALDEMEX.Snmpbrowser.X690;
using Xunit;

[Collection("agent")]
public class ManagerTests : IDisposable
{
	private readonly Agent agent;
	private readonly ManagerSession s;

	public ManagerTests(Agent agent)
	{
		this.agent = agent;
		s = agent.Session("public");
	}

	public void Dispose()
	{
		s.Close();
	}

	/// <summary>
	/// Slot 0 lies under the column and the first two slots hold values of its kind.
	/// </summary>
	private static void Column(ManagerItem item, string column, Type kind)
	{
		// Matching column plus "." keeps an instance of a sibling column such as ...25.6.3.1.20
		// from passing as ...25.6.3.1.2.
		Assert.StartsWith(column + ".", string.Join(".", item.Oid));
		Assert.IsType(kind, item.Value.Value);
		Assert.IsType(kind, item.Value1.Value);
	}

	private static uint Index(ManagerItem item)
	{
		// For these tables, the last arc of slot 0's OID is the row index.
		return item.Oid.Last();
	}

	[Fact]
	public void SessionAnswersUntilClosed()
	{
		ManagerSession session = agent.Session("public");
		// [0][0] is the name of the first varbind in the response.
		Assert.Equal("1.3.6.1.2.1.1.1.0", string.Join(".", (uint[])session.Get(session.VarBind(Agent.Mib2))[0][0].Value));
		session.Close();
		Assert.Throws<ObjectDisposedException>(() => session.Get(session.VarBind(Agent.Mib2)));
	}

	[Fact]
	public void FetchesTheSystemGroup()
	{
		ManagerItem item = new ManagerItem(s, Agent.Mib2);
		Assert.Equal("1.3.6.1.2.1.1.1.0", string.Join(".", item.Oid));
		Assert.IsType<string>(item.Value.Value);
		Assert.IsType<uint>(item.Value1.Value);
		Assert.Equal("snmpbrowser-test", item.Value2.Value);
		Assert.Equal(72, item.Value3.Value);
	}

	[Fact]
	public void FetchesInstalledSoftwareInThreePages()
	{
		ManagerItem first = new ManagerItem(s, Agent.Mib2, 2);
		// The three overloads must page through consecutive windows of 33 indices: 2 to 34, 35 to
		// 67, and 68 onward. Only slot 0's index is bounded.
		ManagerItem second = new ManagerItem(s, Agent.Mib2, 'c');
		ManagerItem third = new ManagerItem(s, Agent.Mib2, 1, 'c');
		Column(first, "1.3.6.1.2.1.25.6.3.1.2", typeof(string));
		Column(second, "1.3.6.1.2.1.25.6.3.1.2", typeof(string));
		Column(third, "1.3.6.1.2.1.25.6.3.1.2", typeof(string));
		Assert.InRange(Index(first), 2u, 34u);
		Assert.InRange(Index(second), 35u, 67u);
		Assert.InRange(Index(third), 68u, uint.MaxValue);
	}

	[Fact]
	public void FetchesTwelveDeviceDescriptions()
	{
		ManagerItem item = new ManagerItem(s, Agent.Mib2, "x");
		Column(item, "1.3.6.1.2.1.25.3.2.1.3", typeof(string));
		// Slot 11 is filled but Value12 throws NullReferenceException, so this request yields
		// exactly twelve slots.
		Assert.NotNull(item.Value11);
		Assert.Throws<NullReferenceException>(() => item.Value12);
	}

	[Fact]
	public void FetchesStorageDescriptions()
	{
		Column(new ManagerItem(s, Agent.Mib2, 1, "x"), "1.3.6.1.2.1.25.2.3.1.3", typeof(string));
	}

	[Fact]
	public void FetchesRunningProgramNames()
	{
		Column(new ManagerItem(s, Agent.Mib2, 1, 'c', "x"), "1.3.6.1.2.1.25.4.2.1.2", typeof(string));
	}

	[Fact]
	public void WalksTheTcpConnectionTable()
	{
		ManagerItem item = new ManagerItem(s, Agent.Mib2, 'c', 1, "x");
		Assert.StartsWith("1.3.6.1.2.1.6.13.1.", string.Join(".", item.Oid));
		// A non-null Value31 means the walk filled at least 32 slots.
		Assert.NotNull(item.Value31);
	}

	[Fact]
	public void FetchesUsersProcessesAndMemory()
	{
		ManagerItem item = new ManagerItem(s, Agent.Mib2, 3);
		Assert.Equal("1.3.6.1.2.1.25.1.5.0", string.Join(".", item.Oid));
		Assert.IsType<uint>(item.Value.Value);
		Assert.InRange((uint)item.Value1.Value, 1u, uint.MaxValue);
		Assert.InRange((int)item.Value2.Value, 1, int.MaxValue);
	}

	[Fact]
	public void FetchesRunningProgramPaths()
	{
		Column(new ManagerItem(s, Agent.Mib2, 4), "1.3.6.1.2.1.25.4.2.1.4", typeof(string));
	}

	[Fact]
	public void FetchesRunningProgramParameters()
	{
		Column(new ManagerItem(s, Agent.Mib2, 10), "1.3.6.1.2.1.25.4.2.1.5", typeof(string));
	}

	[Fact]
	public void FetchesRunningProgramMemory()
	{
		Column(new ManagerItem(s, Agent.Mib2, 11), "1.3.6.1.2.1.25.5.1.1.2", typeof(int));
	}

	[Fact]
	public void WrapsAVarbindAlreadyHeld()
	{
		// Element 4 of this response is the sysName varbind, which is then wrapped without a new
		// request.
		Universal sysName = s.Get(s.VarBind(Agent.Mib2))[4];
		ManagerItem item = new ManagerItem(s, sysName);
		Assert.Equal("1.3.6.1.2.1.1.5.0", string.Join(".", item.Oid));
		Assert.Equal("snmpbrowser-test", item.Value.Value);
	}

	[Theory]
	[InlineData("abc")]
	[InlineData("longcommunity")]
	public void AnswersACommunityOfAnotherLength(string community)
	{
		// Communities of 3 and 13 characters change the length octets of every message compared
		// with "public".
		ManagerSession other = agent.Session(community);
		Assert.Equal("snmpbrowser-test", new ManagerItem(other, Agent.Mib2).Value2.Value);
		other.Close();
	}

	[Fact]
	public void NothingListeningThrowsAndLeavesTheLaterSlotsNull()
	{
		ManagerSession none = new ManagerSession("127.0.0.1", "public", Agent.FreePort());
		// With no listener, the two-argument constructor throws SocketException. The overload with
		// 2 returns instead, with Oid still the prefix, slot 0 holding a null value, and slot 1
		// unset.
		Assert.Throws<SocketException>(() => new ManagerItem(none, Agent.Mib2));
		ManagerItem item = new ManagerItem(none, Agent.Mib2, 2);
		none.Close();
		Assert.Equal(Agent.Mib2, item.Oid);
		Assert.Null(item.Value.Value);
		Assert.Throws<NullReferenceException>(() => item.Value1);
	}

	[Fact]
	public void ASilentAgentTimesOut()
	{
		UdpClient silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
		ManagerSession quiet = new ManagerSession("127.0.0.1", "public", ((IPEndPoint)silent.Client.LocalEndPoint).Port);
		// Running Get on a task with a ten-second wait makes a Get that never returns fail the
		// test instead of hanging it.
		Task<Exception> get = Task.Run(() => Record.Exception(() => quiet.Get(quiet.VarBind(Agent.Mib2))));
		bool ended = get.Wait(10000);
		quiet.Close();
		silent.Close();
		Assert.True(ended);
		Assert.IsType<SocketException>(get.Result);
	}
}
