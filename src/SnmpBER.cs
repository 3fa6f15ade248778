namespace WelnoRel.CALDEMEX.Snmpbrowser
{
	using System ;
	using System.IO ;
	using WelnoRel.CALDEMEX.Snmpbrowser.X690 ;

	/// <summary>
	/// A BER value with SNMP's own types: a message, a PDU, or a value an agent answers with.
	/// </summary>
	public class SnmpBER : Universal {
		public SnmpBER(SnmpType t, Universal[] fields) : base((byte) t, fields) {
		}

		/** Reads one whole message from the stream.
		*/
		public SnmpBER(Stream s) : base(s) {
		}

		protected override Universal Element(Stream s) {
			return new SnmpBER(s) ;
		}

		protected override object Decode(byte[] c) {
			switch ((SnmpType) tag) {
			case SnmpType.IpAddress:
				return String.Join(".", Array.ConvertAll(c, b => b.ToString())) ;
			case SnmpType.Counter32:
			case SnmpType.Gauge32:
			case SnmpType.TimeTicks:
			case SnmpType.Counter64:
				ulong v = 0 ;
				foreach (byte b in c)
					v = (v << 8) | b ;
				return tag == (byte) SnmpType.Counter64 ? (object) v : (uint) v ;
			case SnmpType.NoSuchObject:
			case SnmpType.NoSuchInstance:
			case SnmpType.EndOfMibView:
				return null ;
			}
			return base.Decode(c) ;
		}
	}
}
