/*
 * Reads SNMP variable bindings through a ManagerSession and caches up to 33 of them as fields,
 * exposing the value of each through a read-only property. A constructor asks the session to build
 * the first binding from an OID, and the constructor overload chosen decides which Refresh variant
 * runs. Each Refresh variant issues a series of session requests, each sending the current primary
 * binding. Each request picks one element of its response array and stores it in the next field.
 * Value, Oid and Value1 to Value32 then read element 1 (or element 0 for the OID) of those cached
 * bindings, so they only hold data after a Refresh has filled the matching field.
 */
using WelnoRel.CALDEMEX.Snmpbrowser.X690;

namespace WelnoRel.CALDEMEX.Snmpbrowser
{
    /// <summary>
    /// Holds one primary binding plus up to 32 further bindings taken from session responses; which
    /// of these are filled depends on the Refresh variant that ran last.
    /// </summary>
    public class ManagerItem
    {
        /// <summary>
        /// Session used by every Refresh variant; protected, so subclasses can issue their own
        /// requests through it. The parameterless constructor leaves it null.
        /// </summary>
        protected ManagerSession sess;
        /// <summary>
        /// Primary binding: element 0 carries the OID and element 1 the value, as read by Oid and
        /// Value. Every Refresh variant replaces it first and then sends the new instance in each
        /// later request of the same pass.
        /// </summary>
        private Universal varbind = null;
        /// <summary>
        /// varbind2 through varbind33 start null and are set only by Refresh methods. Value1 maps
        /// to varbind2, and so on up to Value32, which maps to varbind33.
        /// </summary>
        private Universal varbind2 = null;
        private Universal varbind3 = null;
        private Universal varbind4 = null;
        private Universal varbind5 = null;
        private Universal varbind6 = null;
        private Universal varbind7 = null;
        private Universal varbind8 = null;
        private Universal varbind9 = null;
        private Universal varbind10 = null;
        private Universal varbind11 = null;
        private Universal varbind12 = null;
        private Universal varbind13 = null;
        private Universal varbind14 = null;
        private Universal varbind15 = null;
        private Universal varbind16 = null;
        private Universal varbind17 = null;
        private Universal varbind18 = null;
        private Universal varbind19 = null;
        private Universal varbind20 = null;
        private Universal varbind21 = null;
        private Universal varbind22 = null;
        private Universal varbind23 = null;
        private Universal varbind24 = null;
        private Universal varbind25 = null;
        private Universal varbind26 = null;
        private Universal varbind27 = null;
        private Universal varbind28 = null;
        private Universal varbind29 = null;
        private Universal varbind30 = null;
        private Universal varbind31 = null;
        private Universal varbind32 = null;
        private Universal varbind33 = null;

        /// <summary>
        /// Leaves both sess and every binding null, so no property or Refresh call can succeed on
        /// this instance unless a subclass assigns sess and the bindings.
        /// </summary>
        public ManagerItem()
        {
        }

        /// <summary>
        /// Builds the binding from the OID through the session and then runs the four-field
        /// Refresh. That Refresh has no try/catch, so any failure propagates out of this
        /// constructor.
        /// </summary>
        public ManagerItem(ManagerSession s, uint[] oid)
        {
            this.sess = s;
            this.varbind = s.VarBind(oid);
            // Runs Refresh, which fills varbind through varbind4; Value4 and above stay null after
            // this constructor.
            this.Refresh ();
        }

        /// <summary>
        /// The integer selects the Refresh variant: 2 runs Refresh1, 3 runs Refresh8, 4 runs
        /// Refresh9, 10 runs Refresh10 and 11 runs Refresh11. Any other number, such as 0 or 5,
        /// sends no request and leaves only the initial binding set.
        /// </summary>
        public ManagerItem(ManagerSession s, uint[] oid, int num)
        {
            this.sess = s;
            this.varbind = s.VarBind(oid);

            // Example: num = 3 runs Refresh8, which fills only varbind, varbind2 and varbind3, so
            // reading Value3 afterwards dereferences a null field.
            if (num == 2)
                this.Refresh1();
            else if (num == 3)
                this.Refresh8();
            else if (num == 4)
                this.Refresh9();
            else if (num == 10)
                this.Refresh10();
            else if (num == 11)
                this.Refresh11();
        }

        /// <summary>
        /// Overload chosen by a char third argument. The char's value is not read; choosing this
        /// signature alone leads to Refresh2.
        /// </summary>
        public ManagerItem(ManagerSession s, uint[] oid, char num)
        {
            this.sess = s;
            this.varbind = s.VarBind(oid);
            this.Refresh2();
        }

        /// <summary>
        /// The int and char arguments are not read; this parameter order alone selects Refresh3.
        /// </summary>
        public ManagerItem(ManagerSession s, uint[] oid, int num, char num1)
        {
            this.sess = s;
            this.varbind = s.VarBind(oid);
            this.Refresh3();
        }

        /// <summary>
        /// The string argument is not read; choosing this signature leads to Refresh4.
        /// </summary>
        public ManagerItem(ManagerSession s, uint[] oid, string num)
        {
            this.sess = s;
            this.varbind = s.VarBind(oid);
            this.Refresh4();
        }

        /// <summary>
        /// Neither the int nor the string is read; this signature selects Refresh5, which fills
        /// bindings only up to varbind32.
        /// </summary>
        public ManagerItem(ManagerSession s, uint[] oid, int num1, string num)
        {
            this.sess = s;
            this.varbind = s.VarBind(oid);
            this.Refresh5();
        }

        /// <summary>
        /// The int, char, string order selects Refresh6; none of the three values is read.
        /// </summary>
        public ManagerItem(ManagerSession s, uint[] oid, int num1, char num, string num2)
        {
            this.sess = s;
            this.varbind = s.VarBind(oid);
            this.Refresh6();
        }

        /// <summary>
        /// The char, int, string order selects Refresh7. It differs from the overload above only by
        /// argument order, so callers must pass arguments in exactly this order to reach Refresh7.
        /// </summary>
        public ManagerItem(ManagerSession s, uint[] oid, char num, int num1, string num2)
        {
            this.sess = s;
            this.varbind = s.VarBind(oid);
            this.Refresh7();
        }

        /// <summary>
        /// Wraps an existing binding without contacting the agent. Only Value and Oid are usable
        /// until a Refresh method is called on this instance.
        /// </summary>
        public ManagerItem(ManagerSession s, Universal v)
        {
            this.sess = s;
            this.varbind = v;
        }

        /// <summary>
        /// Element 1 of the primary binding, read fresh from the field on every access. It throws
        /// if varbind is null.
        /// </summary>
        public Universal Value
        {
            get { return varbind [1]; }
        }
				
		/// <summary>
		/// Casts the Value of element 0 to uint[]; an InvalidCastException follows if that element
		/// holds something other than a uint array.
		/// </summary>
		public uint[] Oid
		{
			get {  return (uint[])varbind[0].Value;}
		}

		/// <summary>
		/// Reads element 1 of varbind2. The numbering is one behind the field name, so ValueN reads
		/// varbind(N+1).
		/// </summary>
		public Universal Value1
		{
		    // Null until a Refresh variant has assigned varbind2, which every variant does when
		    // its second request succeeds.
		    get { return this.varbind2[1]; }
		}

		public Universal Value2
		{
		    get { return this.varbind3[1]; }
		}

		public Universal Value3
		{
		    // varbind4 is the last field that the plain Refresh fills; Value4 onward need one of
		    // the numbered variants.
		    get { return this.varbind4[1]; }
		}

		public Universal Value4
		{
		    get { return this.varbind5[1]; }
		}

		public Universal Value5
		{
		    get { return this.varbind6[1]; }
		}

		public Universal Value6
		{
		    get { return this.varbind7[1]; }
		}

		public Universal Value7
		{
		    get { return this.varbind8[1]; }
		}

		public Universal Value8
		{
		    // varbind9 is filled by Refresh1 to Refresh7 and by Refresh9 to Refresh11, but not by
		    // Refresh or Refresh8.
		    get { return this.varbind9[1]; }
		}

		public Universal Value9
		{
		    get { return this.varbind10[1]; }
		}

		public Universal Value10
		{
		    get { return this.varbind11[1]; }
		}

		public Universal Value11
		{
		    get { return this.varbind12[1]; }
		}

		public Universal Value12
		{
		    get { return this.varbind13[1]; }
		}

		public Universal Value13
		{
		    get { return this.varbind14[1]; }
		}

		public Universal Value14
		{
		    get { return this.varbind15[1]; }
		}

		public Universal Value15
		{
		    get { return this.varbind16[1]; }
		}

		public Universal Value16
		{
		    get { return this.varbind17[1]; }
		}

		public Universal Value17
		{
		    get { return this.varbind18[1]; }
		}

		public Universal Value18
		{
		    get { return this.varbind19[1]; }
		}

		public Universal Value19
		{
		    get { return this.varbind20[1]; }
		}

		public Universal Value20
		{
		    get { return this.varbind21[1]; }
		}

		public Universal Value21
		{
		    get { return this.varbind22[1]; }
		}

		public Universal Value22
		{
		    get { return this.varbind23[1]; }
		}

		public Universal Value23
		{
		    get { return this.varbind24[1]; }
		}

		public Universal Value24
		{
		    get { return this.varbind25[1]; }
		}

		public Universal Value25
		{
		    get { return this.varbind26[1]; }
		}

		public Universal Value26
		{
		    get { return this.varbind27[1]; }
		}

		public Universal Value27
		{
		    get { return this.varbind28[1]; }
		}

		public Universal Value28
		{
		    get { return this.varbind29[1]; }
		}

		public Universal Value29
		{
		    get { return this.varbind30[1]; }
		}

		public Universal Value30
		{
		    get { return this.varbind31[1]; }
		}

		public Universal Value31
		{
		    get { return this.varbind32[1]; }
		}

		/// <summary>
		/// varbind33 is set only by Refresh1, Refresh2, Refresh3, Refresh4, Refresh9, Refresh10 and
		/// Refresh11. Refresh5, Refresh6 and Refresh7 stop at varbind32, so after those this
		/// property either throws or returns an earlier pass's value.
		/// </summary>
		public Universal Value32
		{
		    get { return this.varbind33[1]; }
		}

		/// <summary>
		/// Makes four separate Get calls, each with a one-element array, and keeps elements 0, 2, 4
		/// and 6 of the respective responses. There is no try/catch here, so an exception from the
		/// session or from indexing propagates to the caller.
		/// </summary>
		public void Refresh()
		{
			// Replaces the primary binding first, so the three later requests below send this new
			// binding rather than the one passed in.
			varbind  = sess.Get(new Universal[] {varbind})[0];
			// Needs a response of at least three elements; with fewer, indexing throws
			// IndexOutOfRangeException before varbind2 changes.
			varbind2 = sess.Get(new Universal[] {varbind})[2];
			varbind3 = sess.Get(new Universal[] {varbind})[4];
			// Index 6 requires at least seven elements in this fourth response; fields beyond
			// varbind4 are not touched.
			varbind4 = sess.Get(new Universal[] {varbind})[6];
		}



		/// <summary>
		/// Issues 33 Get1 requests in sequence and stores element i of the i-th response (counting
		/// from 0) in the matching field. For example, varbind17 comes from index 16 of the
		/// seventeenth response. The empty catch ends the pass at the first exception.
		/// </summary>
		public void Refresh1()
		{
		    // Because the catch swallows everything, a short response or session error leaves
		    // earlier fields updated and later ones holding previous values or null. The caller
		    // gets no signal of how far the pass got.
		    try
		    {
		        // The refreshed primary binding is sent in all 32 following requests of this pass.
		        varbind = this.sess.Get1(new Universal[] {this.varbind})[0];
		        this.varbind2 = this.sess.Get1(new Universal[] {this.varbind})[1];
		        this.varbind3 = this.sess.Get1(new Universal[] {this.varbind})[2];
		        this.varbind4 = this.sess.Get1(new Universal[] {this.varbind})[3];
		        this.varbind5 = this.sess.Get1(new Universal[] {this.varbind})[4];
		        this.varbind6 = this.sess.Get1(new Universal[] {this.varbind})[5];
		        this.varbind7 = this.sess.Get1(new Universal[] {this.varbind})[6];
		        this.varbind8 = this.sess.Get1(new Universal[] {this.varbind})[7];
		        this.varbind9 = this.sess.Get1(new Universal[] {this.varbind})[8];
		        this.varbind10 = this.sess.Get1(new Universal[] {this.varbind})[9];
		        this.varbind11 = this.sess.Get1(new Universal[] {this.varbind})[10];
		        this.varbind12 = this.sess.Get1(new Universal[] {this.varbind})[11];
		        this.varbind13 = this.sess.Get1(new Universal[] {this.varbind})[12];
		        this.varbind14 = this.sess.Get1(new Universal[] {this.varbind})[13];
		        this.varbind15 = this.sess.Get1(new Universal[] {this.varbind})[14];
		        this.varbind16 = this.sess.Get1(new Universal[] {this.varbind})[15];
		        this.varbind17 = this.sess.Get1(new Universal[] {this.varbind})[16];
		        this.varbind18 = this.sess.Get1(new Universal[] {this.varbind})[17];
		        this.varbind19 = this.sess.Get1(new Universal[] {this.varbind})[18];
		        this.varbind20 = this.sess.Get1(new Universal[] {this.varbind})[19];
		        this.varbind21 = this.sess.Get1(new Universal[] {this.varbind})[20];
		        this.varbind22 = this.sess.Get1(new Universal[] {this.varbind})[21];
		        this.varbind23 = this.sess.Get1(new Universal[] {this.varbind})[22];
		        this.varbind24 = this.sess.Get1(new Universal[] {this.varbind})[23];
		        this.varbind25 = this.sess.Get1(new Universal[] {this.varbind})[24];
		        this.varbind26 = this.sess.Get1(new Universal[] {this.varbind})[25];
		        this.varbind27 = this.sess.Get1(new Universal[] {this.varbind})[26];
		        this.varbind28 = this.sess.Get1(new Universal[] {this.varbind})[27];
		        this.varbind29 = this.sess.Get1(new Universal[] {this.varbind})[28];
		        this.varbind30 = this.sess.Get1(new Universal[] {this.varbind})[29];
		        this.varbind31 = this.sess.Get1(new Universal[] {this.varbind})[30];
		        this.varbind32 = this.sess.Get1(new Universal[] {this.varbind})[31];
		        // Index 32 means this response must hold at least 33 elements for varbind33 to be
		        // assigned.
		        this.varbind33 = this.sess.Get1(new Universal[] {this.varbind})[32];
		    }
		    catch
		    {
		    }
		}

		/// <summary>
		/// Same 33-step pattern as Refresh1 but through Get2, reached from the char-argument
		/// constructor. A failure stops the pass silently at that step.
		/// </summary>
		public void Refresh2()
		{
		    try
		    {
		        // Replaces varbind before the remaining 32 Get2 requests, which all send this
		        // updated binding.
		        varbind = this.sess.Get2(new Universal[] {this.varbind})[0];
		        this.varbind2 = this.sess.Get2(new Universal[] {this.varbind})[1];
		        this.varbind3 = this.sess.Get2(new Universal[] {this.varbind})[2];
		        this.varbind4 = this.sess.Get2(new Universal[] {this.varbind})[3];
		        this.varbind5 = this.sess.Get2(new Universal[] {this.varbind})[4];
		        this.varbind6 = this.sess.Get2(new Universal[] {this.varbind})[5];
		        this.varbind7 = this.sess.Get2(new Universal[] {this.varbind})[6];
		        this.varbind8 = this.sess.Get2(new Universal[] {this.varbind})[7];
		        this.varbind9 = this.sess.Get2(new Universal[] {this.varbind})[8];
		        this.varbind10 = this.sess.Get2(new Universal[] {this.varbind})[9];
		        this.varbind11 = this.sess.Get2(new Universal[] {this.varbind})[10];
		        this.varbind12 = this.sess.Get2(new Universal[] {this.varbind})[11];
		        this.varbind13 = this.sess.Get2(new Universal[] {this.varbind})[12];
		        this.varbind14 = this.sess.Get2(new Universal[] {this.varbind})[13];
		        this.varbind15 = this.sess.Get2(new Universal[] {this.varbind})[14];
		        this.varbind16 = this.sess.Get2(new Universal[] {this.varbind})[15];
		        this.varbind17 = this.sess.Get2(new Universal[] {this.varbind})[16];
		        this.varbind18 = this.sess.Get2(new Universal[] {this.varbind})[17];
		        this.varbind19 = this.sess.Get2(new Universal[] {this.varbind})[18];
		        this.varbind20 = this.sess.Get2(new Universal[] {this.varbind})[19];
		        this.varbind21 = this.sess.Get2(new Universal[] {this.varbind})[20];
		        this.varbind22 = this.sess.Get2(new Universal[] {this.varbind})[21];
		        this.varbind23 = this.sess.Get2(new Universal[] {this.varbind})[22];
		        this.varbind24 = this.sess.Get2(new Universal[] {this.varbind})[23];
		        this.varbind25 = this.sess.Get2(new Universal[] {this.varbind})[24];
		        this.varbind26 = this.sess.Get2(new Universal[] {this.varbind})[25];
		        this.varbind27 = this.sess.Get2(new Universal[] {this.varbind})[26];
		        this.varbind28 = this.sess.Get2(new Universal[] {this.varbind})[27];
		        this.varbind29 = this.sess.Get2(new Universal[] {this.varbind})[28];
		        this.varbind30 = this.sess.Get2(new Universal[] {this.varbind})[29];
		        this.varbind31 = this.sess.Get2(new Universal[] {this.varbind})[30];
		        this.varbind32 = this.sess.Get2(new Universal[] {this.varbind})[31];
		        this.varbind33 = this.sess.Get2(new Universal[] {this.varbind})[32];
		    }
		    catch
		    {
		    }
		}

		/// <summary>
		/// Same 33-step pattern through Get3, reached from the (int, char) constructor. Fields past
		/// the failing step keep their earlier contents.
		/// </summary>
		public void Refresh3()
		{
		    try
		    {
		        // The binding returned here becomes the request payload for the 32 Get3 calls that
		        // follow.
		        varbind = this.sess.Get3(new Universal[] {this.varbind})[0];
		        this.varbind2 = this.sess.Get3(new Universal[] {this.varbind})[1];
		        this.varbind3 = this.sess.Get3(new Universal[] {this.varbind})[2];
		        this.varbind4 = this.sess.Get3(new Universal[] {this.varbind})[3];
		        this.varbind5 = this.sess.Get3(new Universal[] {this.varbind})[4];
		        this.varbind6 = this.sess.Get3(new Universal[] {this.varbind})[5];
		        this.varbind7 = this.sess.Get3(new Universal[] {this.varbind})[6];
		        this.varbind8 = this.sess.Get3(new Universal[] {this.varbind})[7];
		        this.varbind9 = this.sess.Get3(new Universal[] {this.varbind})[8];
		        this.varbind10 = this.sess.Get3(new Universal[] {this.varbind})[9];
		        this.varbind11 = this.sess.Get3(new Universal[] {this.varbind})[10];
		        this.varbind12 = this.sess.Get3(new Universal[] {this.varbind})[11];
		        this.varbind13 = this.sess.Get3(new Universal[] {this.varbind})[12];
		        this.varbind14 = this.sess.Get3(new Universal[] {this.varbind})[13];
		        this.varbind15 = this.sess.Get3(new Universal[] {this.varbind})[14];
		        this.varbind16 = this.sess.Get3(new Universal[] {this.varbind})[15];
		        this.varbind17 = this.sess.Get3(new Universal[] {this.varbind})[16];
		        this.varbind18 = this.sess.Get3(new Universal[] {this.varbind})[17];
		        this.varbind19 = this.sess.Get3(new Universal[] {this.varbind})[18];
		        this.varbind20 = this.sess.Get3(new Universal[] {this.varbind})[19];
		        this.varbind21 = this.sess.Get3(new Universal[] {this.varbind})[20];
		        this.varbind22 = this.sess.Get3(new Universal[] {this.varbind})[21];
		        this.varbind23 = this.sess.Get3(new Universal[] {this.varbind})[22];
		        this.varbind24 = this.sess.Get3(new Universal[] {this.varbind})[23];
		        this.varbind25 = this.sess.Get3(new Universal[] {this.varbind})[24];
		        this.varbind26 = this.sess.Get3(new Universal[] {this.varbind})[25];
		        this.varbind27 = this.sess.Get3(new Universal[] {this.varbind})[26];
		        this.varbind28 = this.sess.Get3(new Universal[] {this.varbind})[27];
		        this.varbind29 = this.sess.Get3(new Universal[] {this.varbind})[28];
		        this.varbind30 = this.sess.Get3(new Universal[] {this.varbind})[29];
		        this.varbind31 = this.sess.Get3(new Universal[] {this.varbind})[30];
		        this.varbind32 = this.sess.Get3(new Universal[] {this.varbind})[31];
		        this.varbind33 = this.sess.Get3(new Universal[] {this.varbind})[32];
		    }
		    catch
		    {
		    }
		}

		/// <summary>
		/// Same 33-step pattern through Get4, reached from the string-argument constructor.
		/// </summary>
		public void Refresh4()
		{
		    try
		    {
		        // Later Get4 requests in this pass send the binding stored here.
		        varbind = this.sess.Get4(new Universal[] {this.varbind})[0];
		        this.varbind2 = this.sess.Get4(new Universal[] {this.varbind})[1];
		        this.varbind3 = this.sess.Get4(new Universal[] {this.varbind})[2];
		        this.varbind4 = this.sess.Get4(new Universal[] {this.varbind})[3];
		        this.varbind5 = this.sess.Get4(new Universal[] {this.varbind})[4];
		        this.varbind6 = this.sess.Get4(new Universal[] {this.varbind})[5];
		        this.varbind7 = this.sess.Get4(new Universal[] {this.varbind})[6];
		        this.varbind8 = this.sess.Get4(new Universal[] {this.varbind})[7];
		        this.varbind9 = this.sess.Get4(new Universal[] {this.varbind})[8];
		        this.varbind10 = this.sess.Get4(new Universal[] {this.varbind})[9];
		        this.varbind11 = this.sess.Get4(new Universal[] {this.varbind})[10];
		        this.varbind12 = this.sess.Get4(new Universal[] {this.varbind})[11];
		        this.varbind13 = this.sess.Get4(new Universal[] {this.varbind})[12];
		        this.varbind14 = this.sess.Get4(new Universal[] {this.varbind})[13];
		        this.varbind15 = this.sess.Get4(new Universal[] {this.varbind})[14];
		        this.varbind16 = this.sess.Get4(new Universal[] {this.varbind})[15];
		        this.varbind17 = this.sess.Get4(new Universal[] {this.varbind})[16];
		        this.varbind18 = this.sess.Get4(new Universal[] {this.varbind})[17];
		        this.varbind19 = this.sess.Get4(new Universal[] {this.varbind})[18];
		        this.varbind20 = this.sess.Get4(new Universal[] {this.varbind})[19];
		        this.varbind21 = this.sess.Get4(new Universal[] {this.varbind})[20];
		        this.varbind22 = this.sess.Get4(new Universal[] {this.varbind})[21];
		        this.varbind23 = this.sess.Get4(new Universal[] {this.varbind})[22];
		        this.varbind24 = this.sess.Get4(new Universal[] {this.varbind})[23];
		        this.varbind25 = this.sess.Get4(new Universal[] {this.varbind})[24];
		        this.varbind26 = this.sess.Get4(new Universal[] {this.varbind})[25];
		        this.varbind27 = this.sess.Get4(new Universal[] {this.varbind})[26];
		        this.varbind28 = this.sess.Get4(new Universal[] {this.varbind})[27];
		        this.varbind29 = this.sess.Get4(new Universal[] {this.varbind})[28];
		        this.varbind30 = this.sess.Get4(new Universal[] {this.varbind})[29];
		        this.varbind31 = this.sess.Get4(new Universal[] {this.varbind})[30];
		        this.varbind32 = this.sess.Get4(new Universal[] {this.varbind})[31];
		        this.varbind33 = this.sess.Get4(new Universal[] {this.varbind})[32];
		    }
		    catch
		    {
		    }
		}

		/// <summary>
		/// Runs 32 Get5 requests, storing indices 0 through 31 into varbind through varbind32.
		/// varbind33 is never assigned here, so Value32 keeps whatever an earlier pass left.
		/// </summary>
		public void Refresh5()
		{
		    try
		    {
		        // The updated primary binding is reused as the payload of each later Get5 request.
		        varbind = this.sess.Get5(new Universal[] {this.varbind})[0];
		        this.varbind2 = this.sess.Get5(new Universal[] {this.varbind})[1];
		        this.varbind3 = this.sess.Get5(new Universal[] {this.varbind})[2];
		        this.varbind4 = this.sess.Get5(new Universal[] {this.varbind})[3];
		        this.varbind5 = this.sess.Get5(new Universal[] {this.varbind})[4];
		        this.varbind6 = this.sess.Get5(new Universal[] {this.varbind})[5];
		        this.varbind7 = this.sess.Get5(new Universal[] {this.varbind})[6];
		        this.varbind8 = this.sess.Get5(new Universal[] {this.varbind})[7];
		        this.varbind9 = this.sess.Get5(new Universal[] {this.varbind})[8];
		        this.varbind10 = this.sess.Get5(new Universal[] {this.varbind})[9];
		        this.varbind11 = this.sess.Get5(new Universal[] {this.varbind})[10];
		        this.varbind12 = this.sess.Get5(new Universal[] {this.varbind})[11];
		        this.varbind13 = this.sess.Get5(new Universal[] {this.varbind})[12];
		        this.varbind14 = this.sess.Get5(new Universal[] {this.varbind})[13];
		        this.varbind15 = this.sess.Get5(new Universal[] {this.varbind})[14];
		        this.varbind16 = this.sess.Get5(new Universal[] {this.varbind})[15];
		        this.varbind17 = this.sess.Get5(new Universal[] {this.varbind})[16];
		        this.varbind18 = this.sess.Get5(new Universal[] {this.varbind})[17];
		        this.varbind19 = this.sess.Get5(new Universal[] {this.varbind})[18];
		        this.varbind20 = this.sess.Get5(new Universal[] {this.varbind})[19];
		        this.varbind21 = this.sess.Get5(new Universal[] {this.varbind})[20];
		        this.varbind22 = this.sess.Get5(new Universal[] {this.varbind})[21];
		        this.varbind23 = this.sess.Get5(new Universal[] {this.varbind})[22];
		        this.varbind24 = this.sess.Get5(new Universal[] {this.varbind})[23];
		        this.varbind25 = this.sess.Get5(new Universal[] {this.varbind})[24];
		        this.varbind26 = this.sess.Get5(new Universal[] {this.varbind})[25];
		        this.varbind27 = this.sess.Get5(new Universal[] {this.varbind})[26];
		        this.varbind28 = this.sess.Get5(new Universal[] {this.varbind})[27];
		        this.varbind29 = this.sess.Get5(new Universal[] {this.varbind})[28];
		        this.varbind30 = this.sess.Get5(new Universal[] {this.varbind})[29];
		        this.varbind31 = this.sess.Get5(new Universal[] {this.varbind})[30];
		        // Last step of this variant; a response needs at least 32 elements to reach it.
		        this.varbind32 = this.sess.Get5(new Universal[] {this.varbind})[31];
		    }
		    catch
		    {
		    }
		}

		/// <summary>
		/// Runs 32 Get6 requests into varbind through varbind32, leaving varbind33 unchanged.
		/// Exceptions are swallowed, so a partial pass looks the same to the caller as a complete
		/// one.
		/// </summary>
		public void Refresh6()
		{
		    try
		    {
		        // Subsequent Get6 requests send this refreshed binding.
		        varbind = this.sess.Get6(new Universal[] {this.varbind})[0];
		        this.varbind2 = this.sess.Get6(new Universal[] {this.varbind})[1];
		        this.varbind3 = this.sess.Get6(new Universal[] {this.varbind})[2];
		        this.varbind4 = this.sess.Get6(new Universal[] {this.varbind})[3];
		        this.varbind5 = this.sess.Get6(new Universal[] {this.varbind})[4];
		        this.varbind6 = this.sess.Get6(new Universal[] {this.varbind})[5];
		        this.varbind7 = this.sess.Get6(new Universal[] {this.varbind})[6];
		        this.varbind8 = this.sess.Get6(new Universal[] {this.varbind})[7];
		        this.varbind9 = this.sess.Get6(new Universal[] {this.varbind})[8];
		        this.varbind10 = this.sess.Get6(new Universal[] {this.varbind})[9];
		        this.varbind11 = this.sess.Get6(new Universal[] {this.varbind})[10];
		        this.varbind12 = this.sess.Get6(new Universal[] {this.varbind})[11];
		        this.varbind13 = this.sess.Get6(new Universal[] {this.varbind})[12];
		        this.varbind14 = this.sess.Get6(new Universal[] {this.varbind})[13];
		        this.varbind15 = this.sess.Get6(new Universal[] {this.varbind})[14];
		        this.varbind16 = this.sess.Get6(new Universal[] {this.varbind})[15];
		        this.varbind17 = this.sess.Get6(new Universal[] {this.varbind})[16];
		        this.varbind18 = this.sess.Get6(new Universal[] {this.varbind})[17];
		        this.varbind19 = this.sess.Get6(new Universal[] {this.varbind})[18];
		        this.varbind20 = this.sess.Get6(new Universal[] {this.varbind})[19];
		        this.varbind21 = this.sess.Get6(new Universal[] {this.varbind})[20];
		        this.varbind22 = this.sess.Get6(new Universal[] {this.varbind})[21];
		        this.varbind23 = this.sess.Get6(new Universal[] {this.varbind})[22];
		        this.varbind24 = this.sess.Get6(new Universal[] {this.varbind})[23];
		        this.varbind25 = this.sess.Get6(new Universal[] {this.varbind})[24];
		        this.varbind26 = this.sess.Get6(new Universal[] {this.varbind})[25];
		        this.varbind27 = this.sess.Get6(new Universal[] {this.varbind})[26];
		        this.varbind28 = this.sess.Get6(new Universal[] {this.varbind})[27];
		        this.varbind29 = this.sess.Get6(new Universal[] {this.varbind})[28];
		        this.varbind30 = this.sess.Get6(new Universal[] {this.varbind})[29];
		        this.varbind31 = this.sess.Get6(new Universal[] {this.varbind})[30];
		        this.varbind32 = this.sess.Get6(new Universal[] {this.varbind})[31];
		    }
		    catch
		    {
		    }
		}
	
		/// <summary>
		/// Runs 32 Get7 requests into varbind through varbind32, reached from the (char, int,
		/// string) constructor. varbind33 is not set.
		/// </summary>
		public void Refresh7()
		{
		    try
		    {
		        // Replaces the binding that the following 31 Get7 requests send.
		        varbind = this.sess.Get7(new Universal[] {this.varbind})[0];
		        this.varbind2 = this.sess.Get7(new Universal[] {this.varbind})[1];
		        this.varbind3 = this.sess.Get7(new Universal[] {this.varbind})[2];
		        this.varbind4 = this.sess.Get7(new Universal[] {this.varbind})[3];
		        this.varbind5 = this.sess.Get7(new Universal[] {this.varbind})[4];
		        this.varbind6 = this.sess.Get7(new Universal[] {this.varbind})[5];
		        this.varbind7 = this.sess.Get7(new Universal[] {this.varbind})[6];
		        this.varbind8 = this.sess.Get7(new Universal[] {this.varbind})[7];
		        this.varbind9 = this.sess.Get7(new Universal[] {this.varbind})[8];
		        this.varbind10 = this.sess.Get7(new Universal[] {this.varbind})[9];
		        this.varbind11 = this.sess.Get7(new Universal[] {this.varbind})[10];
		        this.varbind12 = this.sess.Get7(new Universal[] {this.varbind})[11];
		        this.varbind13 = this.sess.Get7(new Universal[] {this.varbind})[12];
		        this.varbind14 = this.sess.Get7(new Universal[] {this.varbind})[13];
		        this.varbind15 = this.sess.Get7(new Universal[] {this.varbind})[14];
		        this.varbind16 = this.sess.Get7(new Universal[] {this.varbind})[15];
		        this.varbind17 = this.sess.Get7(new Universal[] {this.varbind})[16];
		        this.varbind18 = this.sess.Get7(new Universal[] {this.varbind})[17];
		        this.varbind19 = this.sess.Get7(new Universal[] {this.varbind})[18];
		        this.varbind20 = this.sess.Get7(new Universal[] {this.varbind})[19];
		        this.varbind21 = this.sess.Get7(new Universal[] {this.varbind})[20];
		        this.varbind22 = this.sess.Get7(new Universal[] {this.varbind})[21];
		        this.varbind23 = this.sess.Get7(new Universal[] {this.varbind})[22];
		        this.varbind24 = this.sess.Get7(new Universal[] {this.varbind})[23];
		        this.varbind25 = this.sess.Get7(new Universal[] {this.varbind})[24];
		        this.varbind26 = this.sess.Get7(new Universal[] {this.varbind})[25];
		        this.varbind27 = this.sess.Get7(new Universal[] {this.varbind})[26];
		        this.varbind28 = this.sess.Get7(new Universal[] {this.varbind})[27];
		        this.varbind29 = this.sess.Get7(new Universal[] {this.varbind})[28];
		        this.varbind30 = this.sess.Get7(new Universal[] {this.varbind})[29];
		        this.varbind31 = this.sess.Get7(new Universal[] {this.varbind})[30];
		        this.varbind32 = this.sess.Get7(new Universal[] {this.varbind})[31];
		    }
		    catch
		    {
		    }
		}

		/// <summary>
		/// Makes three Get8 requests and keeps elements 1, 2 and 4, not 0, 1 and 2. Only varbind,
		/// varbind2 and varbind3 change.
		/// </summary>
		public void Refresh8()
		{
		    try
		    {
		        // Takes index 1 of the first response as the new primary binding, so Oid and Value
		        // afterwards describe that element. The next two requests send it.
		        varbind = this.sess.Get8(new Universal[] {this.varbind})[1];
		        // Requires at least three elements in the second response.
		        this.varbind2 = this.sess.Get8(new Universal[] {this.varbind})[2];
		        // Index 4 needs at least five elements; with fewer, the catch leaves varbind3 as
		        // it was.
		        this.varbind3 = this.sess.Get8(new Universal[] {this.varbind})[4];
		    }
		    catch
		    {
		    }
		}

		/// <summary>
		/// Same 33-step pattern through Get9, selected when the int constructor receives 4.
		/// </summary>
		public void Refresh9()
		{
		    try
		    {
		        // The two-argument overloads and this variant share the rule that the binding
		        // stored here is the payload of all later Get9 calls.
		        varbind = this.sess.Get9(new Universal[] {this.varbind})[0];
		        this.varbind2 = this.sess.Get9(new Universal[] {this.varbind})[1];
		        this.varbind3 = this.sess.Get9(new Universal[] {this.varbind})[2];
		        this.varbind4 = this.sess.Get9(new Universal[] {this.varbind})[3];
		        this.varbind5 = this.sess.Get9(new Universal[] {this.varbind})[4];
		        this.varbind6 = this.sess.Get9(new Universal[] {this.varbind})[5];
		        this.varbind7 = this.sess.Get9(new Universal[] {this.varbind})[6];
		        this.varbind8 = this.sess.Get9(new Universal[] {this.varbind})[7];
		        this.varbind9 = this.sess.Get9(new Universal[] {this.varbind})[8];
		        this.varbind10 = this.sess.Get9(new Universal[] {this.varbind})[9];
		        this.varbind11 = this.sess.Get9(new Universal[] {this.varbind})[10];
		        this.varbind12 = this.sess.Get9(new Universal[] {this.varbind})[11];
		        this.varbind13 = this.sess.Get9(new Universal[] {this.varbind})[12];
		        this.varbind14 = this.sess.Get9(new Universal[] {this.varbind})[13];
		        this.varbind15 = this.sess.Get9(new Universal[] {this.varbind})[14];
		        this.varbind16 = this.sess.Get9(new Universal[] {this.varbind})[15];
		        this.varbind17 = this.sess.Get9(new Universal[] {this.varbind})[16];
		        this.varbind18 = this.sess.Get9(new Universal[] {this.varbind})[17];
		        this.varbind19 = this.sess.Get9(new Universal[] {this.varbind})[18];
		        this.varbind20 = this.sess.Get9(new Universal[] {this.varbind})[19];
		        this.varbind21 = this.sess.Get9(new Universal[] {this.varbind})[20];
		        this.varbind22 = this.sess.Get9(new Universal[] {this.varbind})[21];
		        this.varbind23 = this.sess.Get9(new Universal[] {this.varbind})[22];
		        this.varbind24 = this.sess.Get9(new Universal[] {this.varbind})[23];
		        this.varbind25 = this.sess.Get9(new Universal[] {this.varbind})[24];
		        this.varbind26 = this.sess.Get9(new Universal[] {this.varbind})[25];
		        this.varbind27 = this.sess.Get9(new Universal[] {this.varbind})[26];
		        this.varbind28 = this.sess.Get9(new Universal[] {this.varbind})[27];
		        this.varbind29 = this.sess.Get9(new Universal[] {this.varbind})[28];
		        this.varbind30 = this.sess.Get9(new Universal[] {this.varbind})[29];
		        this.varbind31 = this.sess.Get9(new Universal[] {this.varbind})[30];
		        this.varbind32 = this.sess.Get9(new Universal[] {this.varbind})[31];
		        this.varbind33 = this.sess.Get9(new Universal[] {this.varbind})[32];
		    }
		    catch
		    {
		    }
		}

		/// <summary>
		/// Same 33-step pattern through Get10, selected when the int constructor receives 10.
		/// </summary>
		public void Refresh10()
        {
		    try
		    {
		        // Later Get10 requests send this refreshed binding.
		        varbind = this.sess.Get10(new Universal[] {this.varbind})[0];
		        this.varbind2 = this.sess.Get10(new Universal[] {this.varbind})[1];
		        this.varbind3 = this.sess.Get10(new Universal[] {this.varbind})[2];
		        this.varbind4 = this.sess.Get10(new Universal[] {this.varbind})[3];
		        this.varbind5 = this.sess.Get10(new Universal[] {this.varbind})[4];
		        this.varbind6 = this.sess.Get10(new Universal[] {this.varbind})[5];
		        this.varbind7 = this.sess.Get10(new Universal[] {this.varbind})[6];
		        this.varbind8 = this.sess.Get10(new Universal[] {this.varbind})[7];
		        this.varbind9 = this.sess.Get10(new Universal[] {this.varbind})[8];
		        this.varbind10 = this.sess.Get10(new Universal[] {this.varbind})[9];
		        this.varbind11 = this.sess.Get10(new Universal[] {this.varbind})[10];
		        this.varbind12 = this.sess.Get10(new Universal[] {this.varbind})[11];
		        this.varbind13 = this.sess.Get10(new Universal[] {this.varbind})[12];
		        this.varbind14 = this.sess.Get10(new Universal[] {this.varbind})[13];
		        this.varbind15 = this.sess.Get10(new Universal[] {this.varbind})[14];
		        this.varbind16 = this.sess.Get10(new Universal[] {this.varbind})[15];
		        this.varbind17 = this.sess.Get10(new Universal[] {this.varbind})[16];
		        this.varbind18 = this.sess.Get10(new Universal[] {this.varbind})[17];
		        this.varbind19 = this.sess.Get10(new Universal[] {this.varbind})[18];
		        this.varbind20 = this.sess.Get10(new Universal[] {this.varbind})[19];
		        this.varbind21 = this.sess.Get10(new Universal[] {this.varbind})[20];
		        this.varbind22 = this.sess.Get10(new Universal[] {this.varbind})[21];
		        this.varbind23 = this.sess.Get10(new Universal[] {this.varbind})[22];
		        this.varbind24 = this.sess.Get10(new Universal[] {this.varbind})[23];
		        this.varbind25 = this.sess.Get10(new Universal[] {this.varbind})[24];
		        this.varbind26 = this.sess.Get10(new Universal[] {this.varbind})[25];
		        this.varbind27 = this.sess.Get10(new Universal[] {this.varbind})[26];
		        this.varbind28 = this.sess.Get10(new Universal[] {this.varbind})[27];
		        this.varbind29 = this.sess.Get10(new Universal[] {this.varbind})[28];
		        this.varbind30 = this.sess.Get10(new Universal[] {this.varbind})[29];
		        this.varbind31 = this.sess.Get10(new Universal[] {this.varbind})[30];
		        this.varbind32 = this.sess.Get10(new Universal[] {this.varbind})[31];
		        this.varbind33 = this.sess.Get10(new Universal[] {this.varbind})[32];
		    }
		    catch
		    {
		    }
		}

		/// <summary>
		/// Same 33-step pattern through Get11, selected when the int constructor receives 11. A
		/// failure at step k leaves fields from step k onward untouched.
		/// </summary>
		public void Refresh11()
        {
		    try
		    {
		        // The binding assigned here is sent by each of the following 32 Get11 requests.
		        varbind = this.sess.Get11(new Universal[] {this.varbind})[0];
		        this.varbind2 = this.sess.Get11(new Universal[] {this.varbind})[1];
		        this.varbind3 = this.sess.Get11(new Universal[] {this.varbind})[2];
		        this.varbind4 = this.sess.Get11(new Universal[] {this.varbind})[3];
		        this.varbind5 = this.sess.Get11(new Universal[] {this.varbind})[4];
		        this.varbind6 = this.sess.Get11(new Universal[] {this.varbind})[5];
		        this.varbind7 = this.sess.Get11(new Universal[] {this.varbind})[6];
		        this.varbind8 = this.sess.Get11(new Universal[] {this.varbind})[7];
		        this.varbind9 = this.sess.Get11(new Universal[] {this.varbind})[8];
		        this.varbind10 = this.sess.Get11(new Universal[] {this.varbind})[9];
		        this.varbind11 = this.sess.Get11(new Universal[] {this.varbind})[10];
		        this.varbind12 = this.sess.Get11(new Universal[] {this.varbind})[11];
		        this.varbind13 = this.sess.Get11(new Universal[] {this.varbind})[12];
		        this.varbind14 = this.sess.Get11(new Universal[] {this.varbind})[13];
		        this.varbind15 = this.sess.Get11(new Universal[] {this.varbind})[14];
		        this.varbind16 = this.sess.Get11(new Universal[] {this.varbind})[15];
		        this.varbind17 = this.sess.Get11(new Universal[] {this.varbind})[16];
		        this.varbind18 = this.sess.Get11(new Universal[] {this.varbind})[17];
		        this.varbind19 = this.sess.Get11(new Universal[] {this.varbind})[18];
		        this.varbind20 = this.sess.Get11(new Universal[] {this.varbind})[19];
		        this.varbind21 = this.sess.Get11(new Universal[] {this.varbind})[20];
		        this.varbind22 = this.sess.Get11(new Universal[] {this.varbind})[21];
		        this.varbind23 = this.sess.Get11(new Universal[] {this.varbind})[22];
		        this.varbind24 = this.sess.Get11(new Universal[] {this.varbind})[23];
		        this.varbind25 = this.sess.Get11(new Universal[] {this.varbind})[24];
		        this.varbind26 = this.sess.Get11(new Universal[] {this.varbind})[25];
		        this.varbind27 = this.sess.Get11(new Universal[] {this.varbind})[26];
		        this.varbind28 = this.sess.Get11(new Universal[] {this.varbind})[27];
		        this.varbind29 = this.sess.Get11(new Universal[] {this.varbind})[28];
		        this.varbind30 = this.sess.Get11(new Universal[] {this.varbind})[29];
		        this.varbind31 = this.sess.Get11(new Universal[] {this.varbind})[30];
		        this.varbind32 = this.sess.Get11(new Universal[] {this.varbind})[31];
		        // Assigned only when the last response has at least 33 elements; otherwise Value32
		        // keeps its previous value or stays null.
		        this.varbind33 = this.sess.Get11(new Universal[] {this.varbind})[32];
		    }
		    catch
		    {
		    }
		}
    }
}
