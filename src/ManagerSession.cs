/*
 * Talks SNMP to a single agent over UDP and parses its replies with the X690 BER types. The
 * constructor resolves the host, connects one UdpClient and sets a receive timeout. That socket,
 * the fixed agent endpoint and the seq counter are the state every request shares. Each Get method
 * builds a Universal message through PDU, which advances seq, and serializes it to a MemoryStream.
 * It then sends a datagram assembled from fixed byte tables, with the community's bytes spliced in
 * and two header bytes resized to match, blocks for one reply, parses it with SnmpBER and returns
 * the reply's varbind array; call Close last.
 */
namespace WelnoRel.CALDEMEX.Snmpbrowser
{
	using System ;
	using System.IO ;
	using System.Net ;
	using System.Net.Sockets ;
	using System.Text ;
	using WelnoRel.CALDEMEX.Snmpbrowser.X690 ;

	/// <summary>
	/// Holds one connected UDP socket per instance; every Get method is synchronous and issues one
	/// send followed by one receive.
	/// </summary>
	public class ManagerSession {
		/// <summary>
		/// Read only by the constructor; assigning it later does not move the session, because
		/// agent is already fixed.
		/// </summary>
		public string agentAddress ;
		/// <summary>
		/// Read on every Get call, both for the Universal message and for the spliced bytes, so a
		/// change applies from the next request.
		/// </summary>
		public string agentCommunity ;
		/// <summary>
		/// Used only to build agent in the constructor, so later changes have no effect on traffic.
		/// </summary>
		public int port ;
		
		/// <summary>
		/// Request-id counter for the life of the session; PDU adds 10 before each use, so the
		/// first request is stamped 10, the second 20, and so on.
		/// </summary>
		private int seq = 0 ;
		/// <summary>
		/// Created during field initialisation, before the constructor body runs, so the
		/// constructor must close it itself if setup fails.
		/// </summary>
		private UdpClient udp = new UdpClient() ;
		/// <summary>
		/// Set once in the constructor and passed as the destination of every Send.
		/// </summary>
		private IPEndPoint agent ;

		/// <summary>
		/// Resolves a, connects the socket to a:p and arms the receive timeout; a failure in
		/// resolution or connect closes the socket and propagates, so no half-built session is
		/// returned.
		/// </summary>
		public ManagerSession(string a, string c, int p) {
			agentAddress = a;
			agentCommunity = c;
			port = p;
			IPAddress ipaddr = null;
			try {
				// Only the first resolved address is used; an empty AddressList throws
				// IndexOutOfRangeException, which the catch below handles like any other failure.
				ipaddr = Dns.GetHostByName (a).AddressList [0];
				agent = new IPEndPoint (ipaddr, port);
				// Connecting the underlying Socket fixes its default peer to agent before any
				// request is made.
				udp.Client.Connect (agent);
			}
			catch {
				// A constructor that throws leaves no object to call Close on, so the socket is
				// released here; the bare throw keeps the original exception and stack trace.
				udp.Close() ;
				throw ;
			}
			udp.Client.ReceiveTimeout = 5000;	// ms; a lost request or reply throws from Get
		}

		/// <summary>
		/// After this the session cannot send; a Get on the closed UdpClient throws
		/// ObjectDisposedException.
		/// </summary>
		public void Close() {
			udp.Close() ;
		}

		/** Builds a varbind for the given oid with a null value.
		*/
		public Universal VarBind(uint[] oid) {
			// The pair is wrapped as a Universal over an array, the same array-wrapping form PDU
			// uses to carry its varbind list.
			Universal[] vbs = new Universal[2];
			vbs[0] = new Universal(oid) ;
			vbs[1] = Universal.Null ;

			return new Universal(vbs) ;
		}


		/** A helper method to stamp and return a new pdu of the given type
		 */
		public Universal PDU(SnmpType t, params Universal[] vbinds) {
			// Incremented before the fields are built, so the value stamped is the new one.
			seq += 10;
			
			// Field order matters: the varbind list sits at index 3, which is where the Get
			// methods look in the parsed reply.
			Universal[] fields = new Universal[4] {
				new Universal(seq), 
				new Universal(0),	// Not used
				new Universal(0),	// Not used
				new Universal(vbinds)
			};
			// The SnmpBER is handed back through the Universal return type, so callers can place
			// it inside another message array, as the Get methods do.
			return new SnmpBER(t, fields);
		}

		/// <summary>
		/// Performs one blocking round trip and returns the varbinds of the agent's reply. The
		/// vbinds argument reaches only the Universal message built here; the datagram on the wire
		/// comes from the head, community and obj bytes.
		/// </summary>
		public Universal[] Get(params Universal[] vbinds) {
			// Cast to SnmpType so the same SnmpBER constructor used for PDUs builds the outer
			// message.
			int tag = 48;

			// Order is fixed: integer 2, community string, stamped PDU. The reply is read back at
			// these positions, [2] for the PDU and [3] inside it for the varbinds.
			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
			} ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ;

			
			// The datagram is head, then the community bytes, then obj. With a six-byte community
			// it is 7 + 6 + 26 = 39 bytes, and head[1] starts at 39 − 2 = 37.
			byte[] head = {48, 37, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 24, 2, 4, 238, 40, 1, 129, 2, 1, 0, 2,
				      1, 10, 48, 10, 48, 8, 6, 4, 43, 6, 1, 2, 5, 0};

			// Encoding.Default is platform dependent, and the byte count, not the character count,
			// drives the resizing below; a character outside ASCII can take more than one byte.
			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			// Only the community varies in size; head and obj are fixed.
			int datasize = head.Length + snmpcom_n.Length + obj.Length;

			byte[] data = new byte[datasize];
			
			// Shifts head[1] and head[6] by the community's size difference from comm. A 9-byte
			// community gives stepper 3, head[1] = 40 and head[6] = 9, and data is 42 bytes, so
			// head[1] stays at data.Length − 2.
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				// Convert.ToByte throws OverflowException once the sum passes 255, which here
				// means a community of more than 224 bytes.
				head [1] = Convert.ToByte (37 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			// A 4-byte community gives k = 2, head[1] = 35, head[6] = 4 and a 37-byte datagram.
			// When lengths match neither branch runs, and in all three cases head[6] ends equal to
			// the community's byte count.
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (37 - k);
				head [6] = Convert.ToByte (6 - k);
			}

			// j is the write cursor shared by all three copies and m the read index into the
			// current source; j ends at exactly datasize, so every byte of data is written.
			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}
			// Serializes the Universal message; PDU has already advanced seq for this call whether
			// or not the send succeeds.
			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;

			// Replaced by Receive on success, and any failure rethrows, so the parse below always
			// sees received bytes.
			byte[] reply = result.ToArray();

			// Receive overwrites this with the sender's address.
			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			try{
				// Sends data, the assembled byte tables, addressed explicitly to agent.
				udp.Send(data, data.Length, agent);

				// Blocks until a datagram arrives; if none comes within the timeout, Receive
				// throws SocketException.
				reply = udp.Receive (ref RemoteIpEndPoint);
				Console.WriteLine (reply);
			}
			catch(Exception e){
				// Only the message text is logged; the bare throw below hands callers the original
				// exception and stack.
				Console.WriteLine(e.Message);
				throw;
			}			
			// Wraps the received buffer in a read-only stream for SnmpBER to parse.
			pdu = new SnmpBER(new MemoryStream (reply, false));

			// The cast throws InvalidCastException if the parsed value at that position is not a
			// Universal array.
			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}

		/// <summary>
		/// Same round trip as Get; only the obj bytes and the length base 44 differ, and the
		/// varbinds are read from the reply the same way.
		/// </summary>
		public Universal[] Get1(params Universal[] vbinds) {
			int tag = 48;

			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
			     } ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ; 

			// For a six-byte community the datagram is 7 + 6 + 33 = 46 bytes, so head[1] starts at
			// 44.
			byte[] head = {48, 44, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 31, 2, 4, 238, 40, 0, 109, 2, 1, 0, 2, 1, 33, 48, 17, 48, 15, 
				6, 11, 43, 6, 1, 2, 1, 25, 6, 3, 1, 2, 1, 5, 0};

			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			int datasize = head.Length + snmpcom_n.Length + obj.Length;
			byte[] data = new byte[datasize];
			
			// An 8-byte community gives stepper 2, head[1] = 46, head[6] = 8 and a 48-byte
			// datagram.
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				head [1] = Convert.ToByte (44 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (44 - k);
				head [6] = Convert.ToByte (6 - k);
			}

			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}
		
			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;

			byte[] reply = result.ToArray();

			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			try{
				udp.Send(data, data.Length, agent);
				// One datagram out, one in; both calls share the receive timeout set in the
				// constructor.
				reply = udp.Receive(ref RemoteIpEndPoint);
			}
			catch(Exception e){
				Console.WriteLine(e.Message);
				throw;
			}			

			pdu = new SnmpBER(new MemoryStream (reply, false));

			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}

		/// <summary>
		/// Same flow as Get1; obj has the same 33 bytes and differs from Get1's in two positions,
		/// so base 44 still applies.
		/// </summary>
		public Universal[] Get2(params Universal[] vbinds) {
			int tag = 48;

			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
			     } ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ;

			
			byte[] head = {48, 44, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 31, 2, 4, 238, 40, 0, 109, 2, 1, 0, 2,
				      1, 34, 48, 17, 48, 15, 6, 11, 43, 6, 1, 2, 1, 25, 
				      6, 3, 1, 2, 34, 5, 0};

			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			int datasize = head.Length + snmpcom_n.Length + obj.Length;
			byte[] data = new byte[datasize];
			
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				head [1] = Convert.ToByte (44 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			// A 5-byte community gives k = 1, head[1] = 43, head[6] = 5, and data is 45 bytes.
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (44 - k);
				head [6] = Convert.ToByte (6 - k);	
			}

			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}

			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;

			byte[] reply = result.ToArray();

			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			try{
				udp.Send(data, data.Length, agent);
				reply = udp.Receive(ref RemoteIpEndPoint);
			}
			catch(Exception e){
				Console.WriteLine(e.Message);
				throw;
			}			
		
			pdu = new SnmpBER(new MemoryStream (reply, false));

			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}

		/// <summary>
		/// obj differs from Get2's in one byte only, so size and length arithmetic are unchanged.
		/// </summary>
		public Universal[] Get3(params Universal[] vbinds) {
			int tag = 48;

			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
			     } ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ;

			
			byte[] head = {48, 44, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 31, 2, 4, 238, 40, 0, 109, 2, 1, 0, 2,
				      1, 34, 48, 17, 48, 15, 6, 11, 43, 6, 1, 2, 1, 25, 
				      6, 3, 1, 2, 67, 5, 0};

			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			int datasize = head.Length + snmpcom_n.Length + obj.Length;
			byte[] data = new byte[datasize];
			
			// A 12-byte community gives stepper 6, head[1] = 50, head[6] = 12, and a 52-byte
			// datagram.
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				head [1] = Convert.ToByte (44 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (44 - k);
				head [6] = Convert.ToByte (6 - k);	
			}

			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}

			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;

			byte[] reply = result.ToArray();

			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			try{
				udp.Send(data, data.Length, agent);
				reply = udp.Receive(ref RemoteIpEndPoint);
			}
			catch(Exception e){
				Console.WriteLine(e.Message);
				throw;
			}			
		
			pdu = new SnmpBER(new MemoryStream (reply, false));

			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}

		/// <summary>
		/// obj is again 33 bytes, so the base stays 44 though several of its bytes differ from
		/// Get1's.
		/// </summary>
		public Universal[] Get4(params Universal[] vbinds) {
			int tag = 48;

			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
	     		} ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ;

			byte[] head = {48, 44, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 31, 2, 4, 238, 40, 0, 55, 2, 1, 0, 2,
				      1, 12, 48, 17, 48, 15, 6, 11, 43, 6, 1, 2, 1, 25, 
				      3, 2, 1, 3, 0, 5, 0};

			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			int datasize = head.Length + snmpcom_n.Length + obj.Length;
			byte[] data = new byte[datasize];
			
			// The largest community that fits is 217 bytes: 218 gives stepper 212, and 44 + 212 =
			// 256 makes Convert.ToByte throw.
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				head [1] = Convert.ToByte (44 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (44 - k);
				head [6] = Convert.ToByte (6 - k);	
			}

			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}

			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;

			byte[] reply = result.ToArray();

			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			try{

				udp.Send(data, data.Length, agent);
				reply = udp.Receive(ref RemoteIpEndPoint);
			}
			catch(Exception e){
				Console.WriteLine(e.Message);
				throw;
			}			
		
			pdu = new SnmpBER(new MemoryStream (reply, false));

			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}

		/// <summary>
		/// Same 33-byte obj size and base 44 as Get1 to Get4; only obj's contents change what is
		/// sent.
		/// </summary>
		public Universal[] Get5(params Universal[] vbinds) {
			int tag = 48;

			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
	     		} ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ;

			
			byte[] head = {48, 44, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 31, 2, 4, 238, 40, 0, 49, 2, 1, 0, 2, 1, 
				      33, 48, 17, 48, 15, 6, 11, 43, 
				      6, 1, 2, 1, 25, 2, 3, 1, 3, 0, 5, 0};


			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			int datasize = head.Length + snmpcom_n.Length + obj.Length;
			byte[] data = new byte[datasize];
			
			// A 7-byte community gives stepper 1, head[1] = 45, head[6] = 7 and a 47-byte
			// datagram.
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				head [1] = Convert.ToByte (44 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (44 - k);
				head [6] = Convert.ToByte (6 - k);	
			}

			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}


			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;
			byte[] reply = result.ToArray();

			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			
			try{
				udp.Send(data, data.Length, agent);
				reply = udp.Receive(ref RemoteIpEndPoint);
			}
			catch(Exception e){
				Console.WriteLine(e.Message);
				throw;
			}			
		
			pdu = new SnmpBER(new MemoryStream (reply, false));

			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}

		/// <summary>
		/// Another 33-byte obj with base 44; the request flow matches Get1.
		/// </summary>
		public Universal[] Get6(params Universal[] vbinds) {
			int tag = 48;

			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
			     } ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ;

			
			byte[] head = {48, 44, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 31, 2, 4, 238, 56, 0, 
				      72, 2, 1, 0, 2, 1, 33, 48, 17, 48, 
				      15, 6, 11, 43, 6, 1, 2, 1, 25, 
				      4, 2, 1, 2, 0, 5, 0};


			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			int datasize = head.Length + snmpcom_n.Length + obj.Length;
			byte[] data = new byte[datasize];
			
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				head [1] = Convert.ToByte (44 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			// An empty community gives k = 6, head[1] = 38, head[6] = 0, and data is 40 bytes with
			// the community copy loop never running.
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (44 - k);
				head [6] = Convert.ToByte (6 - k);	
			}

			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}

			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;

			byte[] reply = result.ToArray();

			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			try{
				udp.Send(data, data.Length, agent);
				reply = udp.Receive(ref RemoteIpEndPoint);
			}
			catch(Exception e){
				Console.WriteLine(e.Message);
				throw;
			}			
		
			pdu = new SnmpBER(new MemoryStream (reply, false));

			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}
		
		/// <summary>
		/// obj is larger here, 46 bytes, so the base becomes 57.
		/// </summary>
		public Universal[] Get7(params Universal[] vbinds) {
			int tag = 48;

			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
			     } ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ;

			
			// For a six-byte community, 7 + 6 + 46 = 59 bytes, and 59 − 2 = 57.
			byte[] head = {48, 57, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 44, 2, 4, 238, 56, 0, 35, 2, 1, 0, 2, 1, 33,
				      48, 30, 48, 28, 6, 24, 43, 6, 1, 2, 1, 6, 13, 1, 2, 
				      129, 64, 129, 40, 100, 10, 129, 11, 0, 0, 0, 0, 130, 
				      129, 24, 5, 0};


			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			int datasize = head.Length + snmpcom_n.Length + obj.Length;
			byte[] data = new byte[datasize];
			
			// This base overflows sooner: a community of more than 204 bytes pushes 57 + stepper
			// past 255.
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				head [1] = Convert.ToByte (57 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			// A 3-byte community gives k = 3, head[1] = 54, head[6] = 3, and a 56-byte datagram.
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (57 - k);
				head [6] = Convert.ToByte (6 - k);	
			}

			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}

			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;

			byte[] reply = result.ToArray();

			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			try{
				udp.Send(data, data.Length, agent);
				reply = udp.Receive(ref RemoteIpEndPoint);
			}
			catch(Exception e){
				Console.WriteLine(e.Message);
				throw;
			}			
		
			pdu = new SnmpBER(new MemoryStream (reply, false));

			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}

		/// <summary>
		/// obj is 31 bytes, so the base drops to 42: 7 + 6 + 31 = 44, minus 2.
		/// </summary>
		public Universal[] Get8(params Universal[] vbinds) {
			int tag = 48;

			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
	     		} ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ; 

			byte[] head = {48, 42, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 29, 2, 4, 238, 56, 0, 47, 2, 1, 0, 2, 1, 10, 
				      48, 15, 48, 13, 6, 9, 43, 6, 1, 2, 1, 25, 1, 3, 0, 5, 0};

			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			int datasize = head.Length + snmpcom_n.Length + obj.Length;
			byte[] data = new byte[datasize];
			
			// A 10-byte community gives stepper 4, head[1] = 46, head[6] = 10, and data is 48
			// bytes.
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				head [1] = Convert.ToByte (42 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (42 - k);
				head [6] = Convert.ToByte (6 - k);	
			}

			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}

			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;

			byte[] reply = result.ToArray();

			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			try{

				udp.Send(data, data.Length, agent);
				reply = udp.Receive(ref RemoteIpEndPoint);
			}
			catch(Exception e){
				Console.WriteLine(e.Message);
				throw;
			}			
		
			pdu = new SnmpBER(new MemoryStream (reply, false));

			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}

		/// <summary>
		/// 33-byte obj with base 44, same arithmetic as Get1.
		/// </summary>
		public Universal[] Get9(params Universal[] vbinds) {
			int tag = 48;

			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
	     		} ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ;

			
			byte[] head = {48, 44, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 31, 2, 4, 238, 232, 0, 89, 2, 1, 0, 2, 1, 32, 
				      48, 17, 48, 15, 6, 11, 43, 6, 1, 2, 1, 25, 4, 2, 1, 4, 
				      0, 5, 0};

			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			int datasize = head.Length + snmpcom_n.Length + obj.Length;
			byte[] data = new byte[datasize];
			
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				head [1] = Convert.ToByte (44 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			// A 2-byte community gives k = 4, head[1] = 40, head[6] = 2 and a 42-byte datagram.
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (44 - k);
				head [6] = Convert.ToByte (6 - k);	
			}

			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}

			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;

			byte[] reply = result.ToArray();

			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			try{
				udp.Send(data, data.Length, agent);
				reply = udp.Receive(ref RemoteIpEndPoint);
			}
			catch(Exception e){
				Console.WriteLine(e.Message);
				throw;
			}			
		
			pdu = new SnmpBER(new MemoryStream (reply, false));

			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}

		/// <summary>
		/// obj is 34 bytes, so base 45: 7 + 6 + 34 = 47, minus 2.
		/// </summary>
		public Universal[] Get10(params Universal[] vbinds) {
			int tag = 48;

			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
	     		} ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ; 

			
			byte[] head = {48, 45, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 32, 2, 4, 238, 8, 0, 84, 2, 1, 0, 2, 1, 33, 48, 18, 48, 16, 
				      6, 12, 43, 6, 1, 2, 1, 25, 4, 2, 1, 5, 0, 1, 5, 0};

			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			int datasize = head.Length + snmpcom_n.Length + obj.Length;
			byte[] data = new byte[datasize];
			
			// A 9-byte community gives stepper 3, head[1] = 48, head[6] = 9, and data is 50 bytes;
			// a six-byte one leaves head as written.
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				head [1] = Convert.ToByte (45 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (45 - k);
				head [6] = Convert.ToByte (6 - k);	
			}

			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}

			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;

			byte[] reply = result.ToArray();

			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			try{
				udp.Send(data, data.Length, agent);
				reply = udp.Receive(ref RemoteIpEndPoint);
			}
			catch(Exception e){
				Console.WriteLine(e.Message);
				throw;
			}			
		
			pdu = new SnmpBER(new MemoryStream (reply, false));

			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}

		/// <summary>
		/// Same 34-byte obj size and base 45 as Get10; only obj's contents differ.
		/// </summary>
		public Universal[] Get11(params Universal[] vbinds) {
			int tag = 48;

			Universal[] bers = new Universal[] {
				new Universal(2),
				new Universal(agentCommunity),
				PDU(SnmpType.GetBulkRequest, vbinds)
			} ;

			SnmpBER pdu = new SnmpBER( (SnmpType) tag, bers) ;

			
			byte[] head = {48, 45, 2, 1, 1, 4, 6};
 			byte[] comm = {112, 117, 98, 108, 105, 99};
			byte[] obj = {165, 32, 2, 4, 238, 8, 0, 97, 2, 1, 0, 2, 1, 33, 48, 18, 48, 16, 6, 
				      12, 43, 6, 1, 2, 1, 25, 5, 1, 1, 2, 0, 1, 5, 0};


			byte[] snmpcom_n = Encoding.Default.GetBytes(agentCommunity);

			int datasize = head.Length + snmpcom_n.Length + obj.Length;
			byte[] data = new byte[datasize];
			
			if (snmpcom_n.Length > comm.Length){
				int stepper = snmpcom_n.Length - comm.Length;

				head [1] = Convert.ToByte (45 + stepper);
				head [6] = Convert.ToByte (6 + stepper);
			}
			// A 1-byte community gives k = 5, head[1] = 40, head[6] = 1 and a 42-byte datagram.
			if (snmpcom_n.Length < comm.Length){
				int k = comm.Length - snmpcom_n.Length;

				head [1] = Convert.ToByte (45 - k);
				head [6] = Convert.ToByte (6 - k);	
			}

			int j = 0;
			int m = 0;

			while (m < head.Length){
				data [j] = head [m];
				j++;
				m++;
			}

			m = 0;

			while (m < snmpcom_n.Length){
				data [j] = snmpcom_n [m];
				j++;
				m++;
			}

			m = 0;

			while (m < obj.Length){
				data [j] = obj [m];
				j++;
				m++;
			}

			MemoryStream result = new MemoryStream() ;
			pdu.Send(result) ;

			byte[] reply = result.ToArray();

			IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
			try{
				udp.Send(data, data.Length, agent);
				reply = udp.Receive(ref RemoteIpEndPoint);
			}
			catch(Exception e){
				Console.WriteLine(e.Message);
				throw;
			}			
		
			// Parsed like every other variant, so a reply that is not laid out as message, PDU and
			// varbinds fails at the indexing below.
			pdu = new SnmpBER(new MemoryStream (reply, false));

			return (Universal[]) pdu[2][3].Value;	// the reply PDU's varbinds
		}
	}
}
