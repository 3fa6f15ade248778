/*
 * Checks clsValidation. isValidIP accepts a host address and refuses empty text, a last octet of 0
 * or 255, an octet above 255, three parts and letters. isValidPort accepts exactly 0 through
 * 65535.
 */
using WelnoRel.CALDEMEX.Snmpbrowser;
using Xunit;

public class ValidationTests
{
	private readonly clsValidation check = new clsValidation();

	[Fact]
	public void AcceptsAnAgentAddress()
	{
		Assert.True(check.isValidIP("192.168.0.1"));
	}

	[Theory]
	[InlineData("")]
	[InlineData("10.0.0.0")]
	[InlineData("10.0.0.255")]
	[InlineData("10.256.0.1")]
	[InlineData("10.0.1")]
	[InlineData("a.b.c.d")]
	public void RefusesAMalformedAddress(string ip)
	{
		Assert.False(check.isValidIP(ip));
	}

	[Fact]
	public void AcceptsPortsFrom0To65535Only()
	{
		Assert.True(check.isValidPort(0));
		Assert.True(check.isValidPort(65535));
		Assert.False(check.isValidPort(-1));
		Assert.False(check.isValidPort(65536));
	}
}
