/*
 * Exposes a Java ICC profile class to .NET, with each member forwarding through JNI to the Java
 * member of the same registered name. Fields and methods are looked up through the shared static
 * _members table. The profile's data lives in the Java object, and the managed object only holds
 * its handle. Static byte-array helpers copy the caller's array into a fresh Java array, call
 * Java, then copy the Java array back and release it. Virtual members (Header, TagTable, Parse,
 * Write) also name a connector method, so a managed subclass's override runs when Java calls that
 * method. ICCProfileInvoker is the concrete wrapper for Java instances, because ICCProfile itself
 * is abstract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/ICCProfile", DoNotGenerateAcw=true)]
	public abstract class ICCProfile : global::Java.Lang.Object {


		/// <summary>
		/// These are C# const values, so they are compiled into every caller; if the Java constants
		/// changed, callers would keep the old numbers until rebuilt. The bit counts follow from
		/// the byte counts below: BytesPerInt 4 × BitsPerByte 8 = BitsPerInt 32, and likewise 8 × 8
		/// = 64 for long and 2 × 8 = 16 for short.
		/// </summary>
		[global::Android.Runtime.Register ("BITS_PER_BYTE")] public  const int BitsPerByte = (int) 8;

		[global::Android.Runtime.Register ("BITS_PER_INT")] public  const int BitsPerInt = (int) 32;

		[global::Android.Runtime.Register ("BITS_PER_LONG")] public  const int BitsPerLong = (int) 64;

		[global::Android.Runtime.Register ("BITS_PER_SHORT")] public  const int BitsPerShort = (int) 16;


		/// <summary>
		/// Red, Green and Blue are 0, 1 and 2, while Gray is also 0. A bare 0 therefore cannot tell
		/// Gray from Red without knowing which set of selectors is in use.
		/// </summary>
		[global::Android.Runtime.Register ("BLUE")] public  const int Blue = (int) 2;


		/// <summary>
		/// The *_size values give each Java primitive's width in bytes. For example, char_size is 2
		/// and double_size is 8, matching the BYTES_PER_* values where both exist.
		/// </summary>
		[global::Android.Runtime.Register ("boolean_size")] public  const int BooleanSize = (int) 1;


		[global::Android.Runtime.Register ("BYTES_PER_INT")] public  const int BytesPerInt = (int) 4;

		[global::Android.Runtime.Register ("BYTES_PER_LONG")] public  const int BytesPerLong = (int) 8;

		[global::Android.Runtime.Register ("BYTES_PER_SHORT")] public  const int BytesPerShort = (int) 2;


		[global::Android.Runtime.Register ("byte_size")] public  const int ByteSize = (int) 1;


		[global::Android.Runtime.Register ("char_size")] public  const int CharSize = (int) 2;


		[global::Android.Runtime.Register ("double_size")] public  const int DoubleSize = (int) 8;


		[global::Android.Runtime.Register ("float_size")] public  const int FloatSize = (int) 4;


		[global::Android.Runtime.Register ("GRAY")] public  const int Gray = (int) 0;


		[global::Android.Runtime.Register ("GREEN")] public  const int Green = (int) 1;


		[global::Android.Runtime.Register ("int_size")] public  const int IntSize = (int) 4;


		/// <summary>
		/// The two input-kind selectors are 0 for monochrome and 1 for three components. They share
		/// numeric values with Gray/Red and Green, so a value alone does not say which set it came
		/// from.
		/// </summary>
		[global::Android.Runtime.Register ("kMonochromeInput")] public  const int KMonochromeInput = (int) 0;

		[global::Android.Runtime.Register ("kThreeCompInput")] public  const int KThreeCompInput = (int) 1;


		[global::Android.Runtime.Register ("long_size")] public  const int LongSize = (int) 8;


		[global::Android.Runtime.Register ("RED")] public  const int Red = (int) 0;


		[global::Android.Runtime.Register ("short_size")] public  const int ShortSize = (int) 2;

		[global::Android.Runtime.Register ("kdwBlueColorantTag")]
		public static int KdwBlueColorantTag {
			get {
				// Unlike the const members above, each kdw* property reads the Java static field
				// on every access instead of caching it. The ".I" suffix is the JNI type signature
				// for int, and it must match the field's Java type or the lookup fails.
				return _members.StaticFields.GetInt32Value ("kdwBlueColorantTag.I");
			}
		}

		[global::Android.Runtime.Register ("kdwBlueTRCTag")]
		public static int KdwBlueTRCTag {
			get {
				return _members.StaticFields.GetInt32Value ("kdwBlueTRCTag.I");
			}
		}

		[global::Android.Runtime.Register ("kdwCopyrightTag")]
		public static int KdwCopyrightTag {
			get {
				return _members.StaticFields.GetInt32Value ("kdwCopyrightTag.I");
			}
		}

		[global::Android.Runtime.Register ("kdwDisplayProfile")]
		public static int KdwDisplayProfile {
			get {
				// The name reads like a profile-class value rather than a tag, but it is fetched
				// the same way as the tag fields: a fresh JNI read of an int static field.
				return _members.StaticFields.GetInt32Value ("kdwDisplayProfile.I");
			}
		}

		[global::Android.Runtime.Register ("kdwGrayData")]
		public static int KdwGrayData {
			get {
				return _members.StaticFields.GetInt32Value ("kdwGrayData.I");
			}
		}

		[global::Android.Runtime.Register ("kdwGrayTRCTag")]
		public static int KdwGrayTRCTag {
			get {
				return _members.StaticFields.GetInt32Value ("kdwGrayTRCTag.I");
			}
		}

		[global::Android.Runtime.Register ("kdwGreenColorantTag")]
		public static int KdwGreenColorantTag {
			get {
				return _members.StaticFields.GetInt32Value ("kdwGreenColorantTag.I");
			}
		}

		[global::Android.Runtime.Register ("kdwGreenTRCTag")]
		public static int KdwGreenTRCTag {
			get {
				return _members.StaticFields.GetInt32Value ("kdwGreenTRCTag.I");
			}
		}

		[global::Android.Runtime.Register ("kdwInputProfile")]
		public static int KdwInputProfile {
			get {
				return _members.StaticFields.GetInt32Value ("kdwInputProfile.I");
			}
		}

		[global::Android.Runtime.Register ("kdwMediaWhiteTag")]
		public static int KdwMediaWhiteTag {
			get {
				return _members.StaticFields.GetInt32Value ("kdwMediaWhiteTag.I");
			}
		}

		[global::Android.Runtime.Register ("kdwProfileDescTag")]
		public static int KdwProfileDescTag {
			get {
				return _members.StaticFields.GetInt32Value ("kdwProfileDescTag.I");
			}
		}

		[global::Android.Runtime.Register ("kdwProfileSignature")]
		public static int KdwProfileSignature {
			get {
				return _members.StaticFields.GetInt32Value ("kdwProfileSignature.I");
			}
		}

		[global::Android.Runtime.Register ("kdwProfileSigReverse")]
		public static int KdwProfileSigReverse {
			get {
				return _members.StaticFields.GetInt32Value ("kdwProfileSigReverse.I");
			}
		}

		[global::Android.Runtime.Register ("kdwRedColorantTag")]
		public static int KdwRedColorantTag {
			get {
				return _members.StaticFields.GetInt32Value ("kdwRedColorantTag.I");
			}
		}

		[global::Android.Runtime.Register ("kdwRedTRCTag")]
		public static int KdwRedTRCTag {
			get {
				return _members.StaticFields.GetInt32Value ("kdwRedTRCTag.I");
			}
		}

		[global::Android.Runtime.Register ("kdwRGBData")]
		public static int KdwRGBData {
			get {
				return _members.StaticFields.GetInt32Value ("kdwRGBData.I");
			}
		}

		[global::Android.Runtime.Register ("kdwXYZData")]
		public static int KdwXYZData {
			get {
				return _members.StaticFields.GetInt32Value ("kdwXYZData.I");
			}
		}
		/// <summary>
		/// Returns the JNI class handle that _members resolved for the Java ICCProfile class.
		/// Internal code can use it for raw JNI calls that need a jclass.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the runtime this class's member table, so instance calls on this peer resolve
			// against the Java ICCProfile class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The class handle and the managed type below together let the runtime tell whether
			// the live object is exactly this binding type or a managed subclass of it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// over the reference or leaves it with the caller.
		/// </summary>
		protected ICCProfile (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type and shared by every instance and every static call. The Java class
		/// name and typeof(ICCProfile) must match the Register attribute, or member lookups resolve
		/// against the wrong class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/ICCProfile", typeof (ICCProfile));

		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", "")]
		protected unsafe ICCProfile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace csm) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java created this object first and is activating its managed peer, the handle
			// is already set. Creating a second Java object here would orphan the first, so the
			// constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the Java handle of csm is passed; a null csm becomes IntPtr.Zero, which
				// Java sees as null.
				__args [0] = new JniArgumentValue ((csm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csm).Handle);
				// GetType() rather than typeof(ICCProfile) lets a managed subclass create an
				// instance of its own Java class through this same constructor signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", GetType (), __args);
				// The handle must be attached before FinishCreateInstance runs. That way, any Java
				// callback during construction can already find this managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above, passing the same
				// argument block.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", this, __args);
			} finally {
				// The argument block holds only a raw handle, so csm must stay reachable until the
				// Java call returns. Otherwise it could be collected and its handle released
				// mid-call.
				global::System.GC.KeepAlive (csm);
			}
		}
		/// <summary>
		/// Cached so the marshaling delegate is created once, on first request, and reused for
		/// every later registration of the connector.
		/// </summary>
		static Delegate cb_getHeader;
#pragma warning disable 0169
		static Delegate GetGetHeaderHandler ()
		{
			if (cb_getHeader == null)
				cb_getHeader = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetHeader));
			return cb_getHeader;
		}

		static IntPtr n_GetHeader (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls this when it invokes getHeader on an object with a managed peer.
			// DoNotTransfer is used because the incoming this reference belongs to JNI. Reading
			// the virtual Header property runs a managed override if one exists, and
			// ToLocalJniHandle turns the result into a fresh local reference for Java to own.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.ICCProfile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Header);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Types.ICCProfileHeader Header {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getHeader' and count(parameter)=0]"
			[Register ("getHeader", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/types/ICCProfileHeader;", "GetGetHeaderHandler")]
			get {
				const string __id = "getHeader.()Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/types/ICCProfileHeader;";
		
				// Passes no arguments. The method id string combines the Java name and signature,
				// and _members resolves it and caches it on first use.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the returned wrapper take ownership of the local
				// reference. A null Java result yields a null managed value.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Types.ICCProfileHeader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Same lazy connector pattern as cb_getHeader, here for getTagTable.
		/// </summary>
		static Delegate cb_getTagTable;
#pragma warning disable 0169
		static Delegate GetGetTagTableHandler ()
		{
			if (cb_getTagTable == null)
				cb_getTagTable = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTagTable));
			return cb_getTagTable;
		}

		static IntPtr n_GetTagTable (IntPtr jnienv, IntPtr native__this)
		{
			// Mirrors n_GetHeader: it finds the managed peer for the Java this, reads its
			// TagTable, and returns a new local reference to the result.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.ICCProfile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TagTable);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTagTable TagTable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getTagTable' and count(parameter)=0]"
			[Register ("getTagTable", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTagTable;", "GetGetTagTableHandler")]
			get {
				const string __id = "getTagTable.()Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTagTable;";
		
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTagTable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getICCDateTime' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("getICCDateTime", "([BI)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/types/ICCDateTime;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Types.ICCDateTime GetICCDateTime (byte[] data, int offset)
		{
			// JNIEnv.NewArray copies data element by element into a new Java byte[]. Java
			// therefore works on a copy, and the offset is interpreted against that copy.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue (offset);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getICCDateTime.([BI)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/types/ICCDateTime;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Types.ICCDateTime> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// With a null array there is no Java copy to read back or release, so this step is
				// skipped. Otherwise the Java contents are written back; for a 4-byte array, all 4
				// managed elements are overwritten with the Java values. The local reference is
				// then deleted so repeated calls do not fill the JNI local reference table.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps the managed array alive until the copy-back above has finished.
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getICCProfileVersion' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("getICCProfileVersion", "([BI)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/types/ICCProfileVersion;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Types.ICCProfileVersion GetICCProfileVersion (byte[] data, int offset)
		{
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue (offset);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getICCProfileVersion.([BI)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/types/ICCProfileVersion;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Types.ICCProfileVersion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getInt' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("getInt", "([BI)I", "")]
		public static unsafe int GetInt (byte[] bfr, int off)
		{
			// Same round trip as GetICCDateTime. The int result is returned directly, with no
			// wrapper object to manage.
			IntPtr native_bfr = JNIEnv.NewArray (bfr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_bfr);
				__args [1] = new JniArgumentValue (off);
				var __rm = _members.StaticMethods.InvokeInt32Method ("getInt.([BI)I", __args);
				return __rm;
			} finally {
				if (bfr != null) {
					JNIEnv.CopyArray (native_bfr, bfr);
					JNIEnv.DeleteLocalRef (native_bfr);
				}
				global::System.GC.KeepAlive (bfr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getInt' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("getInt", "([BIZ)I", "")]
		public static unsafe int GetInt (byte[] bfr, int off, bool swap)
		{
			// The swap flag is passed to Java as a JNI boolean. Any effect it has on the result is
			// decided entirely by the Java method.
			IntPtr native_bfr = JNIEnv.NewArray (bfr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_bfr);
				__args [1] = new JniArgumentValue (off);
				__args [2] = new JniArgumentValue (swap);
				var __rm = _members.StaticMethods.InvokeInt32Method ("getInt.([BIZ)I", __args);
				return __rm;
			} finally {
				if (bfr != null) {
					JNIEnv.CopyArray (native_bfr, bfr);
					JNIEnv.DeleteLocalRef (native_bfr);
				}
				global::System.GC.KeepAlive (bfr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getIntFromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getIntFromString", "(Ljava/lang/String;)I", "")]
		public static unsafe int GetIntFromString (string fourChar)
		{
			// Converts the managed string to a new Java string local reference; a null string
			// becomes a null reference.
			IntPtr native_fourChar = JNIEnv.NewString (fourChar);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_fourChar);
				var __rm = _members.StaticMethods.InvokeInt32Method ("getIntFromString.(Ljava/lang/String;)I", __args);
				return __rm;
			} finally {
				// Always released, including when Java throws, because this local reference is
				// owned here and never copied back.
				JNIEnv.DeleteLocalRef (native_fourChar);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getLong' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("getLong", "([BI)J", "")]
		public static unsafe long GetLong (byte[] bfr, int off)
		{
			// Returns a 64-bit value through the JNI long call; the array round trip matches
			// GetInt.
			IntPtr native_bfr = JNIEnv.NewArray (bfr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_bfr);
				__args [1] = new JniArgumentValue (off);
				var __rm = _members.StaticMethods.InvokeInt64Method ("getLong.([BI)J", __args);
				return __rm;
			} finally {
				if (bfr != null) {
					JNIEnv.CopyArray (native_bfr, bfr);
					JNIEnv.DeleteLocalRef (native_bfr);
				}
				global::System.GC.KeepAlive (bfr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getShort' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("getShort", "([BI)S", "")]
		public static unsafe short GetShort (byte[] bfr, int off)
		{
			// The JNI short result arrives as a C# short, with no widening to int.
			IntPtr native_bfr = JNIEnv.NewArray (bfr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_bfr);
				__args [1] = new JniArgumentValue (off);
				var __rm = _members.StaticMethods.InvokeInt16Method ("getShort.([BI)S", __args);
				return __rm;
			} finally {
				if (bfr != null) {
					JNIEnv.CopyArray (native_bfr, bfr);
					JNIEnv.DeleteLocalRef (native_bfr);
				}
				global::System.GC.KeepAlive (bfr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getShort' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("getShort", "([BIZ)S", "")]
		public static unsafe short GetShort (byte[] bfr, int off, bool swap)
		{
			IntPtr native_bfr = JNIEnv.NewArray (bfr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_bfr);
				__args [1] = new JniArgumentValue (off);
				__args [2] = new JniArgumentValue (swap);
				var __rm = _members.StaticMethods.InvokeInt16Method ("getShort.([BIZ)S", __args);
				return __rm;
			} finally {
				if (bfr != null) {
					JNIEnv.CopyArray (native_bfr, bfr);
					JNIEnv.DeleteLocalRef (native_bfr);
				}
				global::System.GC.KeepAlive (bfr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getString' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register ("getString", "([BIIZ)Ljava/lang/String;", "")]
		public static unsafe string GetString (byte[] bfr, int offset, int length, bool swap)
		{
			// Length and offset go to Java unchanged; any range checking against the array is done
			// by Java.
			IntPtr native_bfr = JNIEnv.NewArray (bfr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_bfr);
				__args [1] = new JniArgumentValue (offset);
				__args [2] = new JniArgumentValue (length);
				__args [3] = new JniArgumentValue (swap);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getString.([BIIZ)Ljava/lang/String;", __args);
				// Builds a managed string from the Java result and releases its local reference. A
				// null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (bfr != null) {
					JNIEnv.CopyArray (native_bfr, bfr);
					JNIEnv.DeleteLocalRef (native_bfr);
				}
				global::System.GC.KeepAlive (bfr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='getXYZNumber' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("getXYZNumber", "([BI)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/types/XYZNumber;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Types.XYZNumber GetXYZNumber (byte[] data, int offset)
		{
			// Same array round trip as GetICCDateTime, but the result is wrapped as an XYZNumber
			// peer.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue (offset);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getXYZNumber.([BI)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/types/XYZNumber;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Types.XYZNumber> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}
		/// <summary>
		/// Lazy connector delegate for parse, following the same pattern as cb_getHeader.
		/// </summary>
		static Delegate cb_parse;
#pragma warning disable 0169
		static Delegate GetParseHandler ()
		{
			if (cb_parse == null)
				cb_parse = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Parse));
			return cb_parse;
		}

		static IntPtr n_Parse (IntPtr jnienv, IntPtr native__this)
		{
			// Lets Java reach a managed override of Parse. The returned profile is handed back as
			// a new local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.ICCProfile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Parse ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='parse' and count(parameter)=0]"
		[Register ("parse", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/RestrictedICCProfile;", "GetParseHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.RestrictedICCProfile Parse ()
		{
			const string __id = "parse.()Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/RestrictedICCProfile;";
			// Instance call with no arguments. The result is wrapped with ownership of its local
			// reference and may be null.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.RestrictedICCProfile> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='setInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setInt", "(I)[B", "")]
		public static unsafe byte[] SetInt (int d)
		{
			// No input array, so there is nothing to copy back. The byte[] comes only from the
			// Java return value.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (d);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("setInt.(I)[B", __args);
			// JNIEnv.GetArray copies the Java byte[] into a new managed array and, under
			// TransferLocalRef, releases the Java reference. Later changes on either side are
			// therefore not shared.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='setInt' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("setInt", "(I[B)[B", "")]
		public static unsafe byte[] SetInt (int d, byte[] b)
		{
			// Here b is copied into Java before the call and copied back afterwards. Both b and
			// the returned array reflect Java's work, though the returned array is a separate
			// managed copy.
			IntPtr native_b = JNIEnv.NewArray (b);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (d);
				__args [1] = new JniArgumentValue (native_b);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("setInt.(I[B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (b != null) {
					// Copy-back runs even if Java threw, so b holds whatever state the Java copy
					// reached.
					JNIEnv.CopyArray (native_b, b);
					JNIEnv.DeleteLocalRef (native_b);
				}
				global::System.GC.KeepAlive (b);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='setLong' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setLong", "(J)[B", "")]
		public static unsafe byte[] SetLong (long d)
		{
			// Same shape as SetInt(int); the long is passed as a JNI long value.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (d);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("setLong.(J)[B", __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='setLong' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[Register ("setLong", "(J[B)[B", "")]
		public static unsafe byte[] SetLong (long d, byte[] b)
		{
			// Same round trip as SetInt(int, byte[]), with a long value as the first argument.
			IntPtr native_b = JNIEnv.NewArray (b);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (d);
				__args [1] = new JniArgumentValue (native_b);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("setLong.(J[B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (b != null) {
					JNIEnv.CopyArray (native_b, b);
					JNIEnv.DeleteLocalRef (native_b);
				}
				global::System.GC.KeepAlive (b);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='toHexString' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("toHexString", "(B)Ljava/lang/String;", "")]
		public static unsafe string ToHexString (sbyte i)
		{
			// Java byte is signed, so the managed parameter is sbyte to match the "(B)" signature.
			// Values above 127 must be passed as their negative sbyte equivalents.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (i);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("toHexString.(B)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='toHexString' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("toHexString", "(I)Ljava/lang/String;", "")]
		public static unsafe string ToHexString (int i)
		{
			// Overload chosen by the C# argument type. An int binds here to "(I)" rather than to
			// the byte or short forms.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (i);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("toHexString.(I)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='toHexString' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("toHexString", "(S)Ljava/lang/String;", "")]
		public static unsafe string ToHexString (short i)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (i);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("toHexString.(S)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='toString' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("toString", "([B)Ljava/lang/String;", "")]
		public static unsafe string ToString (byte[] data)
		{
			// Static and taking a byte[], so it does not override object.ToString(); callers must
			// pass the array explicitly.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toString.([B)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}
		/// <summary>
		/// Lazy connector delegate for write, using the one-argument void marshaler.
		/// </summary>
		static Delegate cb_write_Ljava_io_RandomAccessFile_;
#pragma warning disable 0169
		static Delegate GetWrite_Ljava_io_RandomAccessFile_Handler ()
		{
			if (cb_write_Ljava_io_RandomAccessFile_ == null)
				cb_write_Ljava_io_RandomAccessFile_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Write_Ljava_io_RandomAccessFile_));
			return cb_write_Ljava_io_RandomAccessFile_;
		}

		static void n_Write_Ljava_io_RandomAccessFile_ (IntPtr jnienv, IntPtr native__this, IntPtr native_os)
		{
			// Both references come from JNI for the duration of the callback, so neither wrapper
			// takes ownership. A managed override of Write then receives the file object.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.ICCProfile __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.ICCProfile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.RandomAccessFile os = global::Java.Lang.Object.GetObject<global::Java.IO.RandomAccessFile> (native_os, JniHandleOwnership.DoNotTransfer);
			__this.Write (os);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc']/class[@name='ICCProfile']/method[@name='write' and count(parameter)=1 and parameter[1][@type='java.io.RandomAccessFile']]"
		[Register ("write", "(Ljava/io/RandomAccessFile;)V", "GetWrite_Ljava_io_RandomAccessFile_Handler")]
		public virtual unsafe void Write (global::Java.IO.RandomAccessFile os)
		{
			const string __id = "write.(Ljava/io/RandomAccessFile;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null file is passed as a null Java reference rather than failing here. The
				// KeepAlive below keeps os reachable until the call returns.
				__args [0] = new JniArgumentValue ((os == null) ? IntPtr.Zero : ((global::Java.Lang.Object) os).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (os);
			}
		}

	}

	/// <summary>
	/// Registered under the same Java class name as ICCProfile, so when Java returns an ICCProfile
	/// whose concrete class has no managed binding, the runtime can still wrap it with this
	/// non-abstract type.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/ICCProfile", DoNotGenerateAcw=true)]
	internal class ICCProfileInvoker : ICCProfile {

		/// <summary>
		/// Only wraps existing Java objects; there is no constructor that creates a new Java
		/// instance.
		/// </summary>
		public ICCProfileInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Keyed to typeof(ICCProfileInvoker) so the threshold checks treat invoker instances as
		/// the binding type itself rather than as a managed subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/ICCProfile", typeof (ICCProfileInvoker));
	}
}
