/*
 * Encodes and decodes single BER values with definite lengths. A value is either built from an
 * int, string, arc array or element array, each of which picks its universal tag, or read from a
 * stream. When read, the constructor parses the identifier and length, keeps the raw content
 * octets and calls the virtual Decode. For constructed tags, Decode recurses through Element, so a
 * subclass such as SnmpBER decodes nested values with its own types. Send writes the identifier,
 * length and content, reusing the octets that were read or else building them through Content and
 * Minimal.
 */
namespace WelnoRel.CALDEMEX.Snmpbrowser.X690
{
	using System ;
	using System.Collections ;
	using System.IO ;
	using System.Text ;

	/// <summary>
	/// One value in the Basic Encoding Rules (X.690): its identifier octet and its content.
	/// </summary>
	public class Universal {
		/// <summary>
		/// The value is null, so Content matches none of its types and returns no octets; this
		/// sends as 05 00.
		/// </summary>
		public static readonly Universal Null = new Universal(5, null) ;

		protected byte tag ;
		private object val ;
		private byte[] read ;	// the content octets, when the value was read from a stream

		public Universal(int v) : this(2, v) {
		}

		public Universal(string v) : this(4, v) {
		}

		public Universal(uint[] v) : this(6, v) {
		}

		public Universal(Universal[] v) : this(0x30, v) {
		}

		protected Universal(byte t, object v) {
			tag = t ;
			val = v ;
		}

		/** Reads one whole value: identifier, definite length and content.
		*/
		protected Universal(Stream s) {
			tag = (byte) s.ReadByte() ;
			int len = s.ReadByte() ;
			// In the long form, the low seven bits count the length octets that follow: 82 01 2C
			// gives n = 2, then len = 1, then (1 << 8) | 0x2C = 300.
			if (len > 127) {
				int n = len & 127 ;
				for (len = 0; n > 0; n--)
					len = (len << 8) | s.ReadByte() ;
			}
			read = new byte[len] ;
			int got = 0 ;
			// Stream.Read may return fewer octets than asked, so this loops until len octets are
			// gathered; a zero return means the stream ended first.
			while (got < len) {
				int r = s.Read(read, got, len - got) ;
				if (r <= 0)
					throw new EndOfStreamException() ;
				got += r ;
			}
			val = Decode(read) ;
		}

		public object Value {
			get { return val ; }
		}

		/** Element i of a constructed value.
		*/
		public Universal this[int i] {
			get { return ((Universal[]) val)[i] ; }
		}

		public void Send(Stream s) {
			// A value read from a stream is sent back with exactly the octets it arrived with.
			byte[] c = read != null ? read : Content() ;
			s.WriteByte(tag) ;
			if (c.Length < 128)
				s.WriteByte((byte) c.Length) ;
			else {
				byte[] n = Minimal(c.Length, false) ;
				s.WriteByte((byte) (128 | n.Length)) ;
				s.Write(n, 0, n.Length) ;
			}
			s.Write(c, 0, c.Length) ;
		}

		/** Reads one element of a constructed value.
		*/
		protected virtual Universal Element(Stream s) {
			return new Universal(s) ;
		}

		protected virtual object Decode(byte[] c) {
			// Bit 0x20 marks a constructed value, whose content is parsed as one element after
			// another until the content is used up.
			if ((tag & 0x20) != 0) {
				ArrayList elements = new ArrayList() ;
				MemoryStream m = new MemoryStream(c, false) ;
				while (m.Position < m.Length)
					elements.Add(Element(m)) ;
				return (Universal[]) elements.ToArray(typeof(Universal)) ;
			}
			if ((BERtype) (tag >> 6) != BERtype.Universal)
				return c ;
			switch (tag) {
			case 2:
				// Starting from -1 when the first octet's high bit is set sign-extends the value:
				// FF 38 gives (-1 << 8) | 0xFF = -1, then (-1 << 8) | 0x38 = -200.
				int v = (c.Length > 0 && c[0] > 127) ? -1 : 0 ;
				foreach (byte b in c)
					v = (v << 8) | b ;
				return v ;
			case 4:
				return Encoding.Default.GetString(c) ;
			case 5:
				return null ;
			case 6:
				ArrayList arcs = new ArrayList() ;
				uint arc = 0 ;
				foreach (byte b in c) {
					arc = (arc << 7) | (uint) (b & 127) ;
					if (b < 128) {
						if (arcs.Count == 0) {
							// The first subidentifier packs two arcs as 40 * X + Y; below 80, X is
							// arc / 40, otherwise X is 2, so 43 splits into 1 and 3.
							uint first = arc < 80 ? arc / 40 : 2 ;
							arcs.Add(first) ;
							arc -= 40 * first ;
						}
						arcs.Add(arc) ;
						arc = 0 ;
					}
				}
				return (uint[]) arcs.ToArray(typeof(uint)) ;
			}
			return c ;
		}

		private byte[] Content() {
			MemoryStream m = new MemoryStream() ;
			if (val is int)
				return Minimal((int) val, true) ;
			if (val is string)
				return Encoding.Default.GetBytes((string) val) ;
			if (val is uint[]) {
				uint[] oid = (uint[]) val ;
				for (int i = 1; i < oid.Length; i++) {
					// Higher 7-bit groups are written with bit 128 set whenever higher bits
					// remain: 32920 becomes 82 81 18, and merging the first two arcs turns 1.3
					// into 43.
					uint arc = i == 1 ? 40 * oid[0] + oid[1] : oid[i] ;
					for (int shift = 28; shift > 0; shift -= 7)
						if (arc >> shift != 0)
							m.WriteByte((byte) (128 | (arc >> shift) & 127)) ;
					m.WriteByte((byte) (arc & 127)) ;
				}
			}
			if (val is Universal[])
				foreach (Universal u in (Universal[]) val)
					u.Send(m) ;
			return m.ToArray() ;
		}

		/** Big-endian octets of v in the fewest octets: two's complement when signed.
		*/
		private static byte[] Minimal(int v, bool signed) {
			byte[] b = { (byte) (v >> 24), (byte) (v >> 16), (byte) (v >> 8), (byte) v } ;
			int skip = 0 ;
			// Leading 00 octets are dropped, and when signed, 00 is dropped only before an octet
			// below 128 and FF only before one above 127. So 128 keeps 00 80, and skip < 3 leaves
			// at least one octet.
			while (skip < 3 && (b[skip] == 0 && (!signed || b[skip + 1] < 128)
				|| signed && b[skip] == 255 && b[skip + 1] > 127))
				skip++ ;
			byte[] r = new byte[4 - skip] ;
			Array.Copy(b, skip, r, 0, r.Length) ;
			return r ;
		}
	}
}
