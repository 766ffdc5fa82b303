/*
 * Lets managed code drive two Java codestream-writer classes through JNI. Each property or method
 * packs its arguments into JNI values and calls the Java method found by name and signature in a
 * per-class member cache. CodestreamWriterInvoker stands in for Java objects known only as the
 * abstract CodestreamWriter and dispatches each call to whatever the Java object's class
 * implements. FileCodestreamWriter wraps the concrete Java writer and builds new Java instances
 * from a file, a stream or a path string. It also registers static callbacks, so a managed
 * subclass's overrides run when Java code calls those methods. Byte arrays are copied across in
 * both directions around every call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter", DoNotGenerateAcw=true)]
	internal class CodestreamWriterInvoker : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.CodestreamWriter {

		/// <summary>
		/// Wraps an existing Java object reference; transfer says whether the wrapper takes over
		/// the JNI reference and must release it, or only borrows it.
		/// </summary>
		public CodestreamWriterInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Resolves the Java class once and caches method IDs keyed by the "name.signature" strings
		/// used below, so each member is looked up once rather than on every call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/CodestreamWriter", typeof (CodestreamWriterInvoker));

		/// <summary>
		/// Hands the base-class JNI helpers this invoker's cache, so their lookups run against
		/// CodestreamWriter.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The peer machinery compares an object's runtime type with this type when it chooses how
		/// to dispatch; here it is the invoker type itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='getLength' and count(parameter)=0]"
		[Register ("getLength", "()I", "GetGetLengthHandler")]
		public unsafe override int Length {
			get {
				// "()I" is the JNI signature for no parameters returning int.
				const string __id = "getLength.()I";
			try {
				// InvokeAbstract calls through the Java object's own class, so the concrete Java
				// subclass's getLength runs; the int comes back unchanged.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='getMaxAvailableBytes' and count(parameter)=0]"
		[Register ("getMaxAvailableBytes", "()I", "GetGetMaxAvailableBytesHandler")]
		public unsafe override int MaxAvailableBytes {
			get {
				const string __id = "getMaxAvailableBytes.()I";
			try {
				// Same pattern as Length. There are no arguments, so a null argument pointer is
				// passed.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='getOffLastROIPkt' and count(parameter)=0]"
		[Register ("getOffLastROIPkt", "()I", "GetGetOffLastROIPktHandler")]
		public unsafe override int OffLastROIPkt {
			get {
				const string __id = "getOffLastROIPkt.()I";
			try {
				// Returns whatever the concrete Java class computes; no range is checked on the
				// managed side.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public unsafe override void Close ()
		{
			const string __id = "close.()V";
			try {
				// Dispatches to the concrete Java close. Any Java exception it throws surfaces
				// from this call.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='commitBitstreamHeader' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer.HeaderEncoder']]"
		[Register ("commitBitstreamHeader", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/HeaderEncoder;)V", "GetCommitBitstreamHeader_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_Handler")]
		public unsafe override void CommitBitstreamHeader (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.HeaderEncoder? he)
		{
			const string __id = "commitBitstreamHeader.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/HeaderEncoder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null encoder becomes a null JNI reference (IntPtr.Zero); otherwise the
				// wrapper's current handle is passed and the wrapper keeps ownership of it.
				__args [0] = new JniArgumentValue ((he == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) he).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the encoder wrapper reachable until the Java call returns, so a finalizer
				// cannot release its handle while Java is still using it.
				global::System.GC.KeepAlive (he);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='writePacketBody' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='int']]"
		[Register ("writePacketBody", "([BIZZI)I", "GetWritePacketBody_arrayBIZZIHandler")]
		public unsafe override int WritePacketBody (byte[] body, int blen, bool sim, bool roiInPkt, int roiLen)
		{
			const string __id = "writePacketBody.([BIZZI)I";
			// Copies the managed bytes into a newly allocated Java byte array. Java sees this
			// copy, not the managed array.
			IntPtr __a0 = JNIEnv.NewArray (body);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (__a0);
				__args [1] = new JniArgumentValue (blen);
				__args [2] = new JniArgumentValue (sim);
				__args [3] = new JniArgumentValue (roiInPkt);
				__args [4] = new JniArgumentValue (roiLen);
				// "([BIZZI)I" means byte[], int, boolean, boolean, int returning int, which
				// matches the five slots filled above in the same order.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (body != null) {
					// Copies the Java array back into body, so any bytes the Java method changed
					// are visible to the managed caller. The local reference is then deleted,
					// because repeated calls would otherwise build up JNI local references.
					JNIEnv.CopyArray (__a0, body);
					JNIEnv.DeleteLocalRef (__a0);
				}
				// Keeps the managed array alive until the copy-back has finished.
				global::System.GC.KeepAlive (body);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='writePacketHead' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
		[Register ("writePacketHead", "([BIZZZ)I", "GetWritePacketHead_arrayBIZZZHandler")]
		public unsafe override int WritePacketHead (byte[] head, int hlen, bool sim, bool sop, bool eph)
		{
			const string __id = "writePacketHead.([BIZZZ)I";
			// Same copy-in, call, copy-back sequence as WritePacketBody, with three boolean flags
			// in place of the trailing int.
			IntPtr __a0 = JNIEnv.NewArray (head);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (__a0);
				__args [1] = new JniArgumentValue (hlen);
				__args [2] = new JniArgumentValue (sim);
				__args [3] = new JniArgumentValue (sop);
				__args [4] = new JniArgumentValue (eph);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (head != null) {
					// Writes any changes the Java side made to head back into the caller's array
					// before freeing the local reference.
					JNIEnv.CopyArray (__a0, head);
					JNIEnv.DeleteLocalRef (__a0);
				}
				global::System.GC.KeepAlive (head);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='FileCodestreamWriter']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/FileCodestreamWriter", DoNotGenerateAcw=true)]
	public class FileCodestreamWriter : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.CodestreamWriter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers {
		/// <summary>
		/// Mirrors the Java IMarkers constants as compile-time values; they are fixed here and are
		/// not read from Java at run time.
		/// </summary>
		public static class InterfaceConsts {
			/// <summary>
			/// Marker codes are stored as signed 16-bit values. A two-byte code whose first byte is
			/// 0xFF reads as negative in a short; for example, SOC's -177 is 0xFF4F.
			/// </summary>
			[Register ("COC")]
			public const short Coc = -173;
			[Register ("COD")]
			public const short Cod = -174;
			[Register ("COM")]
			public const short Com = -156;
			[Register ("CRG")]
			public const short Crg = -157;
			[Register ("EOC")]
			public const short Eoc = -39;
			[Register ("EPH")]
			public const short Eph = -110;
			[Register ("EPH_LENGTH")]
			public const short EphLength = 2;
			[Register ("ERS_SEG_SYMBOLS")]
			public const int ErsSegSymbols = 2;
			[Register ("ERS_SOP")]
			public const int ErsSop = 1;
			[Register ("MAX_COMP_BITDEPTH")]
			public const int MaxCompBitdepth = 38;
			/// <summary>
			/// 65535 is the largest value an unsigned 16-bit field can hold.
			/// </summary>
			[Register ("MAX_LPPM")]
			public const int MaxLppm = 65535;
			[Register ("MAX_LPPT")]
			public const int MaxLppt = 65535;
			[Register ("PLM")]
			public const short Plm = -169;
			[Register ("PLT")]
			public const short Plt = -168;
			[Register ("POC")]
			public const short Poc = -161;
			[Register ("PPM")]
			public const short Ppm = -160;
			[Register ("PPT")]
			public const short Ppt = -159;
			[Register ("PRECINCT_PARTITION_DEF_SIZE")]
			public const int PrecinctPartitionDefSize = 65535;
			[Register ("QCC")]
			public const short Qcc = -163;
			[Register ("QCD")]
			public const short Qcd = -164;
			[Register ("RCOM_GEN_USE")]
			public const short RcomGenUse = 1;
			[Register ("RGN")]
			public const short Rgn = -162;
			[Register ("RSIZ_BASELINE")]
			public const int RsizBaseline = 0;
			[Register ("RSIZ_ER_FLAG")]
			public const int RsizErFlag = 1;
			[Register ("RSIZ_ROI")]
			public const int RsizRoi = 2;
			/// <summary>
			/// The SCOX values are distinct single bits (8, 1, 4, 2, 16), so any mix can be ORed
			/// into one value and tested with AND. For example, 2 | 4 = 6 carries both the SOP and
			/// EPH bits.
			/// </summary>
			[Register ("SCOX_HOR_CB_PART")]
			public const int ScoxHorCbPart = 8;
			[Register ("SCOX_PRECINCT_PARTITION")]
			public const int ScoxPrecinctPartition = 1;
			[Register ("SCOX_USE_EPH")]
			public const int ScoxUseEph = 4;
			[Register ("SCOX_USE_SOP")]
			public const int ScoxUseSop = 2;
			[Register ("SCOX_VER_CB_PART")]
			public const int ScoxVerCbPart = 16;
			[Register ("SIZ")]
			public const short Siz = -175;
			[Register ("SOC")]
			public const short Soc = -177;
			[Register ("SOD")]
			public const short Sod = -109;
			[Register ("SOP")]
			public const short Sop = -111;
			[Register ("SOP_LENGTH")]
			public const short SopLength = 6;
			[Register ("SOT")]
			public const short Sot = -112;
			/// <summary>
			/// Shift and mask pairs read a field as (value &gt;&gt; shift) &amp; mask. With GB
			/// shift 5 and mask 7, 98 (0x62) gives 98 &gt;&gt; 5 = 3 and 3 &amp; 7 = 3, the top
			/// three bits of a byte. EXP shift 3 with mask 31 takes the five bits above the low
			/// three.
			/// </summary>
			[Register ("SQCX_EXP_MASK")]
			public const int SqcxExpMask = 31;
			[Register ("SQCX_EXP_SHIFT")]
			public const int SqcxExpShift = 3;
			[Register ("SQCX_GB_MSK")]
			public const int SqcxGbMsk = 7;
			[Register ("SQCX_GB_SHIFT")]
			public const int SqcxGbShift = 5;
			[Register ("SQCX_NO_QUANTIZATION")]
			public const int SqcxNoQuantization = 0;
			[Register ("SQCX_SCALAR_DERIVED")]
			public const int SqcxScalarDerived = 1;
			[Register ("SQCX_SCALAR_EXPOUNDED")]
			public const int SqcxScalarExpounded = 2;
			[Register ("SRGN_IMPLICIT")]
			public const int SrgnImplicit = 0;
			[Register ("SSIZ_DEPTH_BITS")]
			public const int SsizDepthBits = 7;
			[Register ("TLM")]
			public const short Tlm = -171;
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='FileCodestreamWriter']/field[@name='DEF_BUF_LEN']"
		[Register ("DEF_BUF_LEN")]
		public static int DefBufLen {
			get {
				// Reads the Java static field on every access; nothing is cached on the managed
				// side, so a value set from Java is seen at once.
				return _members.StaticFields.GetInt32Value ("DEF_BUF_LEN.I");
			}
			set {
				// Writes the Java static, which changes it for every user of the Java class in
				// this VM.
				_members.StaticFields.SetValue ("DEF_BUF_LEN.I", value);
			}
		}


		/// <summary>
		/// Raw JNI handle of the Java class, taken from the member cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// FileCodestreamWriter's own cache. Lookups resolve against this class, so methods it
		/// inherits from CodestreamWriter are found through it too.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/FileCodestreamWriter", typeof (FileCodestreamWriter));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used with ThresholdType to tell an instance of exactly this type from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java FileCodestreamWriter enters managed code and needs a wrapper
		/// rather than a new Java object.
		/// </summary>
		protected FileCodestreamWriter (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-managed getLength callback. The static field creates it
		/// once and keeps it reachable while Java may call it.
		/// </summary>
		static Delegate? cb_getLength;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in Length's Register attribute. It is used when native methods
		/// are registered for a managed subclass. The delegate is built on first request only.
		/// </summary>
		static Delegate GetGetLengthHandler ()
		{
			if (cb_getLength == null)
				cb_getLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLength);
			return cb_getLength;
		}

		/// <summary>
		/// Runs when Java calls getLength on an object with a managed peer. GetObject finds that
		/// wrapper without taking the reference, then the virtual Length runs, so a managed
		/// override is honoured.
		/// </summary>
		static int n_GetLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Length;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='FileCodestreamWriter']/method[@name='getLength' and count(parameter)=0]"
		[Register ("getLength", "()I", "GetGetLengthHandler")]
		public unsafe override int Length {
			get {
				const string __id = "getLength.()I";
			try {
				// InvokeVirtual makes a direct call to this class's Java method when the object is
				// exactly FileCodestreamWriter, and a virtual call otherwise, so subclass
				// overrides still run.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='getMaxAvailableBytes' and count(parameter)=0]"
		[Register ("getMaxAvailableBytes", "()I", "")]
		public unsafe override int MaxAvailableBytes {
			get {
				const string __id = "getMaxAvailableBytes.()I";
			try {
				// The empty connector in the Register attribute means no callback is registered
				// for this property. InvokeNonvirtual always runs the implementation resolved from
				// FileCodestreamWriter's Java class, skipping Java subclass overrides, and a
				// managed override is not seen by Java callers.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
		}

		/// <summary>
		/// Cached callback delegate for getOffLastROIPkt. It follows the same lazy, created-once
		/// pattern as cb_getLength.
		/// </summary>
		static Delegate? cb_getOffLastROIPkt;
#pragma warning disable 0169
		static Delegate GetGetOffLastROIPktHandler ()
		{
			if (cb_getOffLastROIPkt == null)
				cb_getOffLastROIPkt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOffLastROIPkt);
			return cb_getOffLastROIPkt;
		}

		/// <summary>
		/// Java-side entry for getOffLastROIPkt; it forwards to the managed property, so an
		/// override in a managed subclass answers Java callers.
		/// </summary>
		static int n_GetOffLastROIPkt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OffLastROIPkt;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='FileCodestreamWriter']/method[@name='getOffLastROIPkt' and count(parameter)=0]"
		[Register ("getOffLastROIPkt", "()I", "GetGetOffLastROIPktHandler")]
		public unsafe override int OffLastROIPkt {
			get {
				const string __id = "getOffLastROIPkt.()I";
			try {
				// Virtual dispatch as in Length, so a Java subclass's getOffLastROIPkt wins.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
		}

		/// <summary>
		/// Delegate for Java calls to close on a managed peer, created on first request.
		/// </summary>
		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Routes a Java close call to the managed Close, letting a subclass run its own shutdown
		/// steps.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public unsafe override void Close ()
		{
			const string __id = "close.()V";
			try {
				// Calls the Java close resolved for this object's actual type.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for commitBitstreamHeader.
		/// </summary>
		static Delegate? cb_commitBitstreamHeader_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_;
#pragma warning disable 0169
		static Delegate GetCommitBitstreamHeader_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_Handler ()
		{
			if (cb_commitBitstreamHeader_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_ == null)
				cb_commitBitstreamHeader_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CommitBitstreamHeader_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_);
			return cb_commitBitstreamHeader_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_;
		}

		/// <summary>
		/// The native this and the encoder argument are both wrapped without taking ownership,
		/// because the references belong to the Java caller for the length of the call.
		/// </summary>
		static void n_CommitBitstreamHeader_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_he)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.HeaderEncoder? he = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.HeaderEncoder> (native_he, JniHandleOwnership.DoNotTransfer);
			__this.CommitBitstreamHeader (he);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='commitBitstreamHeader' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer.HeaderEncoder']]"
		[Register ("commitBitstreamHeader", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/HeaderEncoder;)V", "GetCommitBitstreamHeader_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_codestream_writer_HeaderEncoder_Handler")]
		public unsafe override void CommitBitstreamHeader (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.HeaderEncoder? he)
		{
			const string __id = "commitBitstreamHeader.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/writer/HeaderEncoder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the encoder's handle, or a null reference when he is null, then invokes
				// the Java method for this object's type.
				__args [0] = new JniArgumentValue ((he == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) he).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the encoder wrapper alive until the Java call returns.
				global::System.GC.KeepAlive (he);
			}
		}

		/// <summary>
		/// Cached callback delegate for writePacketBody.
		/// </summary>
		static Delegate? cb_writePacketBody_arrayBIZZI;
#pragma warning disable 0169
		static Delegate GetWritePacketBody_arrayBIZZIHandler ()
		{
			if (cb_writePacketBody_arrayBIZZI == null)
				cb_writePacketBody_arrayBIZZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIZZI_I) n_WritePacketBody_arrayBIZZI);
			return cb_writePacketBody_arrayBIZZI;
		}

		/// <summary>
		/// Java-side entry for writePacketBody on a managed subclass. The Java byte array is copied
		/// into a managed array before the override runs.
		/// </summary>
		static int n_WritePacketBody_arrayBIZZI (IntPtr jnienv, IntPtr native__this, IntPtr native_body, int blen, bool sim, bool roiInPkt, int roiLen)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? body = (byte[]?) JNIEnv.GetArray (native_body, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WritePacketBody (body, blen, sim, roiInPkt, roiLen);
			// Copies the managed bytes back into the Java array so changes made by the override
			// reach the Java caller. This is skipped when no array came in.
			if (body != null)
				JNIEnv.CopyArray (body, native_body);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='writePacketBody' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='int']]"
		[Register ("writePacketBody", "([BIZZI)I", "GetWritePacketBody_arrayBIZZIHandler")]
		public unsafe override int WritePacketBody (byte[] body, int blen, bool sim, bool roiInPkt, int roiLen)
		{
			const string __id = "writePacketBody.([BIZZI)I";
			// Copies body into a fresh Java array. Any changes Java makes are copied back in the
			// finally block.
			IntPtr __a0 = JNIEnv.NewArray (body);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (__a0);
				__args [1] = new JniArgumentValue (blen);
				__args [2] = new JniArgumentValue (sim);
				__args [3] = new JniArgumentValue (roiInPkt);
				__args [4] = new JniArgumentValue (roiLen);
				// Virtual call, so a Java or managed subclass override of writePacketBody is
				// reached; its int result is returned as is.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (body != null) {
					// Copy-back then release, in that order: the local reference must still be
					// valid while it is read.
					JNIEnv.CopyArray (__a0, body);
					JNIEnv.DeleteLocalRef (__a0);
				}
				global::System.GC.KeepAlive (body);
			}
		}

		/// <summary>
		/// Cached callback delegate for writePacketHead.
		/// </summary>
		static Delegate? cb_writePacketHead_arrayBIZZZ;
#pragma warning disable 0169
		static Delegate GetWritePacketHead_arrayBIZZZHandler ()
		{
			if (cb_writePacketHead_arrayBIZZZ == null)
				cb_writePacketHead_arrayBIZZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIZZZ_I) n_WritePacketHead_arrayBIZZZ);
			return cb_writePacketHead_arrayBIZZZ;
		}

		/// <summary>
		/// Same round trip as n_WritePacketBody: copy the Java header array in, call the managed
		/// override, copy it back.
		/// </summary>
		static int n_WritePacketHead_arrayBIZZZ (IntPtr jnienv, IntPtr native__this, IntPtr native_head, int hlen, bool sim, bool sop, bool eph)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Writer.FileCodestreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? head = (byte[]?) JNIEnv.GetArray (native_head, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.WritePacketHead (head, hlen, sim, sop, eph);
			if (head != null)
				JNIEnv.CopyArray (head, native_head);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='CodestreamWriter']/method[@name='writePacketHead' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
		[Register ("writePacketHead", "([BIZZZ)I", "GetWritePacketHead_arrayBIZZZHandler")]
		public unsafe override int WritePacketHead (byte[] head, int hlen, bool sim, bool sop, bool eph)
		{
			const string __id = "writePacketHead.([BIZZZ)I";
			// Copies head into a Java array for the duration of the call.
			IntPtr __a0 = JNIEnv.NewArray (head);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (__a0);
				__args [1] = new JniArgumentValue (hlen);
				__args [2] = new JniArgumentValue (sim);
				__args [3] = new JniArgumentValue (sop);
				__args [4] = new JniArgumentValue (eph);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				if (head != null) {
					// Makes Java's edits to head visible to the caller, then frees the temporary
					// local reference.
					JNIEnv.CopyArray (__a0, head);
					JNIEnv.DeleteLocalRef (__a0);
				}
				global::System.GC.KeepAlive (head);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='FileCodestreamWriter']/constructor[@name='FileCodestreamWriter' and count(parameter)=2 and parameter[1][@type='java.io.File'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/io/File;I)V", "")]
		public unsafe FileCodestreamWriter (global::Java.IO.File file, int mb) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor starts with no Java object. If a handle is already set, a Java
			// peer exists and creating another would leave two, so the constructor returns.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null file becomes a null JNI reference.
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				__args [1] = new JniArgumentValue (mb);
				// Allocates the Java object for GetType(), so a managed subclass gets its own Java
				// type rather than FileCodestreamWriter.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;I)V", GetType (), __args);
				// The handle is bound before the Java constructor runs, so callbacks made from
				// inside that constructor can find this managed peer. TransferLocalRef hands the
				// local reference to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object that was already allocated, with the
				// same arguments.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;I)V", this, __args);
			} finally {
				// Keeps the file wrapper alive until construction has finished.
				global::System.GC.KeepAlive (file);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='FileCodestreamWriter']/constructor[@name='FileCodestreamWriter' and count(parameter)=2 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/io/OutputStream;I)V", "")]
		public unsafe FileCodestreamWriter (global::System.IO.Stream os, int mb) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Wraps the .NET stream as a Java OutputStream and returns a local reference to that
			// adapter.
			IntPtr native_os = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (os);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_os);
				__args [1] = new JniArgumentValue (mb);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/OutputStream;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/OutputStream;I)V", this, __args);
			} finally {
				// Only this local reference is released; the Java writer may keep its own
				// reference to the adapter, and the .NET stream stays in the caller's hands.
				JNIEnv.DeleteLocalRef (native_os);
				global::System.GC.KeepAlive (os);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.writer']/class[@name='FileCodestreamWriter']/constructor[@name='FileCodestreamWriter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe FileCodestreamWriter (string fname, int mb) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies fname into a new Java string for the constructor call.
			IntPtr native_fname = JNIEnv.NewString (fname);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fname);
				__args [1] = new JniArgumentValue (mb);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
			} finally {
				// Releases the temporary Java string's local reference once construction has
				// finished, whether it succeeded or threw.
				JNIEnv.DeleteLocalRef (native_fname);
			}
		}

	}
}
