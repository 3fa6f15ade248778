namespace WelnoRel.CALDEMEX.Snmpbrowser
{
	/// <summary>
	/// Identifier octets of the SNMP PDUs and of the types an agent answers with.
	/// </summary>
	public enum SnmpType : byte {
		IpAddress = 0x40,
		Counter32 = 0x41,
		Gauge32 = 0x42,
		TimeTicks = 0x43,
		Opaque = 0x44,
		Counter64 = 0x46,
		NoSuchObject = 0x80,
		NoSuchInstance = 0x81,
		EndOfMibView = 0x82,
		Response = 0xA2,
		GetBulkRequest = 0xA5
	};
}
