/*
 * Wraps a Java class that writes an image file as a series of boxes, so .NET code can construct
 * it, call its box-writing methods, and subclass it with Java calls reaching the .NET overrides.
 * The public constructor builds the Java object from a file name, height, width, component count,
 * per-component bit depths and a length, unless a handle is already bound. Each public virtual
 * method calls the Java method of the same signature through the shared _members table. Each one
 * also names a static handler getter in its Register attribute, whose n_ callback maps the Java
 * this back to the .NET instance and calls the virtual method, so an override runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/fileformat/writer/FileFormatWriter", DoNotGenerateAcw=true)]
	public class FileFormatWriter : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes {
		/// <summary>
		/// Copies of the interface's int fields as C# constants, readable without a JNI call;
		/// several share a value (CsbApprox, CsbPrec and ImbIpr are all 0), so a value alone does
		/// not show which field it came from.
		/// </summary>
		public static class InterfaceConsts {
			/// <java-name>BITS_PER_COMPONENT_BOX</java-name>
			[global::Android.Runtime.Register ("BITS_PER_COMPONENT_BOX")]
			public const int BitsPerComponentBox = 1651532643;

			/// <java-name>CAPTURE_RESOLUTION_BOX</java-name>
			[global::Android.Runtime.Register ("CAPTURE_RESOLUTION_BOX")]
			public const int CaptureResolutionBox = 1919251299;

			/// <java-name>CHANNEL_DEFINITION_BOX</java-name>
			[global::Android.Runtime.Register ("CHANNEL_DEFINITION_BOX")]
			public const int ChannelDefinitionBox = 1667523942;

			/// <java-name>COLOUR_SPECIFICATION_BOX</java-name>
			[global::Android.Runtime.Register ("COLOUR_SPECIFICATION_BOX")]
			public const int ColourSpecificationBox = 1668246642;

			/// <java-name>COMPONENT_MAPPING_BOX</java-name>
			[global::Android.Runtime.Register ("COMPONENT_MAPPING_BOX")]
			public const int ComponentMappingBox = 1668112752;

			/// <java-name>CONTIGUOUS_CODESTREAM_BOX</java-name>
			[global::Android.Runtime.Register ("CONTIGUOUS_CODESTREAM_BOX")]
			public const int ContiguousCodestreamBox = 1785737827;

			/// <java-name>CSB_APPROX</java-name>
			[global::Android.Runtime.Register ("CSB_APPROX")]
			public const int CsbApprox = 0;

			/// <java-name>CSB_ENUM_GREY</java-name>
			[global::Android.Runtime.Register ("CSB_ENUM_GREY")]
			public const int CsbEnumGrey = 17;

			/// <java-name>CSB_ENUM_SRGB</java-name>
			[global::Android.Runtime.Register ("CSB_ENUM_SRGB")]
			public const int CsbEnumSrgb = 16;

			/// <java-name>CSB_METH</java-name>
			[global::Android.Runtime.Register ("CSB_METH")]
			public const int CsbMeth = 1;

			/// <java-name>CSB_PREC</java-name>
			[global::Android.Runtime.Register ("CSB_PREC")]
			public const int CsbPrec = 0;

			/// <java-name>DEFAULT_DISPLAY_RESOLUTION_BOX</java-name>
			[global::Android.Runtime.Register ("DEFAULT_DISPLAY_RESOLUTION_BOX")]
			public const int DefaultDisplayResolutionBox = 1919251300;

			/// <java-name>FILE_TYPE_BOX</java-name>
			[global::Android.Runtime.Register ("FILE_TYPE_BOX")]
			public const int FileTypeBox = 1718909296;

			/// <java-name>FT_BR</java-name>
			[global::Android.Runtime.Register ("FT_BR")]
			public const int FtBr = 1785737760;

			/// <java-name>IMAGE_HEADER_BOX</java-name>
			[global::Android.Runtime.Register ("IMAGE_HEADER_BOX")]
			public const int ImageHeaderBox = 1768449138;

			/// <java-name>IMB_C</java-name>
			[global::Android.Runtime.Register ("IMB_C")]
			public const int ImbC = 7;

			/// <java-name>IMB_IPR</java-name>
			[global::Android.Runtime.Register ("IMB_IPR")]
			public const int ImbIpr = 0;

			/// <java-name>IMB_UnkC</java-name>
			[global::Android.Runtime.Register ("IMB_UnkC")]
			public const int IMBUnkC = 1;

			/// <java-name>IMB_VERS</java-name>
			[global::Android.Runtime.Register ("IMB_VERS")]
			public const int ImbVers = 256;

			/// <java-name>INTELLECTUAL_PROPERTY_BOX</java-name>
			[global::Android.Runtime.Register ("INTELLECTUAL_PROPERTY_BOX")]
			public const int IntellectualPropertyBox = 1685074537;

			/// <java-name>JP2_HEADER_BOX</java-name>
			[global::Android.Runtime.Register ("JP2_HEADER_BOX")]
			public const int Jp2HeaderBox = 1785737832;

			/// <java-name>JP2_SIGNATURE_BOX</java-name>
			[global::Android.Runtime.Register ("JP2_SIGNATURE_BOX")]
			public const int Jp2SignatureBox = 1783636000;

			/// <java-name>PALETTE_BOX</java-name>
			[global::Android.Runtime.Register ("PALETTE_BOX")]
			public const int PaletteBox = 1885564018;

			/// <java-name>RESOLUTION_BOX</java-name>
			[global::Android.Runtime.Register ("RESOLUTION_BOX")]
			public const int ResolutionBox = 1919251232;

			/// <java-name>URL_BOX</java-name>
			[global::Android.Runtime.Register ("URL_BOX")]
			public const int UrlBox = 1970433056;

			/// <java-name>UUID_BOX</java-name>
			[global::Android.Runtime.Register ("UUID_BOX")]
			public const int UuidBox = 1970628964;

			/// <java-name>UUID_INFO_BOX</java-name>
			[global::Android.Runtime.Register ("UUID_INFO_BOX")]
			public const int UuidInfoBox = 1969843814;

			/// <java-name>UUID_LIST_BOX</java-name>
			[global::Android.Runtime.Register ("UUID_LIST_BOX")]
			public const int UuidListBox = 1969451892;

			/// <java-name>XML_BOX</java-name>
			[global::Android.Runtime.Register ("XML_BOX")]
			public const int XmlBox = 2020437024;
		}

		/// <summary>
		/// Cached callback delegate, built on first request and reused for every later
		/// registration.
		/// </summary>
		static Delegate? cb_writeBitsPerComponentBox;

		/// <summary>
		/// Returns the delegate used as the native implementation of writeBitsPerComponentBox; the
		/// null check makes creation lazy.
		/// </summary>
		static Delegate GetWriteBitsPerComponentBoxHandler ()
		{
			if (cb_writeBitsPerComponentBox == null)
				cb_writeBitsPerComponentBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_WriteBitsPerComponentBox);
			return cb_writeBitsPerComponentBox;
		}

		/// <summary>
		/// Looks up the managed peer for the Java this without taking ownership of the handle, then
		/// makes a virtual call so a .NET override, if any, runs.
		/// </summary>
		static void n_WriteBitsPerComponentBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteBitsPerComponentBox ();
		}

		/// <summary>
		/// Same lazy caching as the bits-per-component callback, for writeColourSpecificationBox.
		/// </summary>
		static Delegate? cb_writeColourSpecificationBox;

		static Delegate GetWriteColourSpecificationBoxHandler ()
		{
			if (cb_writeColourSpecificationBox == null)
				cb_writeColourSpecificationBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_WriteColourSpecificationBox);
			return cb_writeColourSpecificationBox;
		}

		/// <summary>
		/// Java-to-.NET entry for writeColourSpecificationBox; it resolves the peer the same way
		/// and dispatches virtually.
		/// </summary>
		static void n_WriteColourSpecificationBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteColourSpecificationBox ();
		}

		static Delegate? cb_writeContiguousCodeStreamBox_arrayB;

		/// <summary>
		/// Uses the PPL marshal signature because this callback carries one object argument, the
		/// byte array.
		/// </summary>
		static Delegate GetWriteContiguousCodeStreamBox_arrayBHandler ()
		{
			if (cb_writeContiguousCodeStreamBox_arrayB == null)
				cb_writeContiguousCodeStreamBox_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteContiguousCodeStreamBox_arrayB);
			return cb_writeContiguousCodeStreamBox_arrayB;
		}

		/// <summary>
		/// Copies the Java byte array into a managed array, calls the method, then copies the
		/// managed bytes back so any change an override makes to cs is visible to the Java caller;
		/// a null Java array arrives as null and nothing is copied back.
		/// </summary>
		static void n_WriteContiguousCodeStreamBox_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_cs)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var cs = (byte[]?) JNIEnv.GetArray (native_cs, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteContiguousCodeStreamBox (cs);
			if (cs != null)
				JNIEnv.CopyArray (cs, native_cs);
		}

		static Delegate? cb_writeFileFormat;

		/// <summary>
		/// The only handler here built on the PP_I signature, matching writeFileFormat's int
		/// return.
		/// </summary>
		static Delegate GetWriteFileFormatHandler ()
		{
			if (cb_writeFileFormat == null)
				cb_writeFileFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_WriteFileFormat);
			return cb_writeFileFormat;
		}

		/// <summary>
		/// The int returned by WriteFileFormat, or by its override, is passed straight back to the
		/// Java caller.
		/// </summary>
		static int n_WriteFileFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteFileFormat ();
		}

		static Delegate? cb_writeFileTypeBox;

		/// <summary>
		/// Lazily creates and caches the delegate for writeFileTypeBox.
		/// </summary>
		static Delegate GetWriteFileTypeBoxHandler ()
		{
			if (cb_writeFileTypeBox == null)
				cb_writeFileTypeBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_WriteFileTypeBox);
			return cb_writeFileTypeBox;
		}

		/// <summary>
		/// Java-to-.NET entry for writeFileTypeBox; it resolves the peer and calls the virtual
		/// method.
		/// </summary>
		static void n_WriteFileTypeBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteFileTypeBox ();
		}

		static Delegate? cb_writeImageHeaderBox;

		/// <summary>
		/// Lazily creates and caches the delegate for writeImageHeaderBox.
		/// </summary>
		static Delegate GetWriteImageHeaderBoxHandler ()
		{
			if (cb_writeImageHeaderBox == null)
				cb_writeImageHeaderBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_WriteImageHeaderBox);
			return cb_writeImageHeaderBox;
		}

		/// <summary>
		/// Java-to-.NET entry for writeImageHeaderBox; it resolves the peer and calls the virtual
		/// method.
		/// </summary>
		static void n_WriteImageHeaderBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteImageHeaderBox ();
		}

		static Delegate? cb_writeJP2HeaderBox;

		/// <summary>
		/// Lazily creates and caches the delegate for writeJP2HeaderBox.
		/// </summary>
		static Delegate GetWriteJP2HeaderBoxHandler ()
		{
			if (cb_writeJP2HeaderBox == null)
				cb_writeJP2HeaderBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_WriteJP2HeaderBox);
			return cb_writeJP2HeaderBox;
		}

		/// <summary>
		/// Java-to-.NET entry for writeJP2HeaderBox; it resolves the peer and calls the virtual
		/// method.
		/// </summary>
		static void n_WriteJP2HeaderBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Writer.FileFormatWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteJP2HeaderBox ();
		}

		/// <summary>
		/// JNI class handle for the writer class, read from _members on each access.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report the Java class and .NET type this wrapper is
			// bound to, both taken from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Per-class JNI metadata pairing the Java class name with this managed type; every
		/// constructor and method call below looks up its Java member through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/fileformat/writer/FileFormatWriter", typeof (FileFormatWriter));

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// given reference.
		/// </summary>
		protected FileFormatWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.writer']/class[@name='FileFormatWriter']/constructor[@name='FileFormatWriter' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int[]'] and parameter[6][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;III[II)V", "")]
		public unsafe FileFormatWriter (string? filename, int height, int width, int nc, int[]? bpc, int clength) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a non-zero Handle here means a Java object is
			// already bound to this peer, and creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments become JNI local references; the cleanup below copies back and frees
			// the array only when bpc is not null.
			IntPtr native_filename = JNIEnv.NewString (filename);
			IntPtr native_bpc = JNIEnv.NewArray (bpc);
			try {
				// The six arguments follow the order of the JNI signature: String, height, width,
				// nc, int array, clength; swapping any two int values would pass wrong values to
				// the Java constructor without error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_filename);
				__args [1] = new JniArgumentValue (height);
				__args [2] = new JniArgumentValue (width);
				__args [3] = new JniArgumentValue (nc);
				__args [4] = new JniArgumentValue (native_bpc);
				__args [5] = new JniArgumentValue (clength);
				// The new object is bound to this wrapper through SetHandle between
				// StartCreateInstance and FinishCreateInstance, and the returned local reference
				// is handed over to the wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;III[II)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;III[II)V", this, __args);
			} finally {
				// The finally block runs even if construction throws, so the string reference is
				// always freed.
				JNIEnv.DeleteLocalRef (native_filename);
				if (bpc != null) {
					// Copies the Java int array back into bpc so the caller sees any values the
					// constructor wrote there.
					JNIEnv.CopyArray (native_bpc, bpc);
					JNIEnv.DeleteLocalRef (native_bpc);
				}
				// Keeps bpc reachable until all JNI work above has finished.
				global::System.GC.KeepAlive (bpc);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.writer']/class[@name='FileFormatWriter']/method[@name='writeBitsPerComponentBox' and count(parameter)=0]"
		[Register ("writeBitsPerComponentBox", "()V", "GetWriteBitsPerComponentBoxHandler")]
		public virtual unsafe void WriteBitsPerComponentBox ()
		{
			// No arguments, so null is passed as the argument list; the virtual call lets a Java
			// override of writeBitsPerComponentBox run.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("writeBitsPerComponentBox.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.writer']/class[@name='FileFormatWriter']/method[@name='writeColourSpecificationBox' and count(parameter)=0]"
		[Register ("writeColourSpecificationBox", "()V", "GetWriteColourSpecificationBoxHandler")]
		public virtual unsafe void WriteColourSpecificationBox ()
		{
			// Same argument-free virtual call, for writeColourSpecificationBox.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("writeColourSpecificationBox.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.writer']/class[@name='FileFormatWriter']/method[@name='writeContiguousCodeStreamBox' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeContiguousCodeStreamBox", "([B)V", "GetWriteContiguousCodeStreamBox_arrayBHandler")]
		public virtual unsafe void WriteContiguousCodeStreamBox (byte[]? cs)
		{
			// cs is copied into a new Java array before the call and copied back afterwards, so
			// changes the Java method makes to the contents appear in the caller's byte[]; a null
			// cs is sent as a null array and nothing is copied back.
			IntPtr native_cs = JNIEnv.NewArray (cs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cs);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeContiguousCodeStreamBox.([B)V", this, __args);
			} finally {
				if (cs != null) {
					JNIEnv.CopyArray (native_cs, cs);
					JNIEnv.DeleteLocalRef (native_cs);
				}
				// Keeps cs reachable until the copy-back has finished.
				global::System.GC.KeepAlive (cs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.writer']/class[@name='FileFormatWriter']/method[@name='writeFileFormat' and count(parameter)=0]"
		[Register ("writeFileFormat", "()I", "GetWriteFileFormatHandler")]
		public virtual unsafe int WriteFileFormat ()
		{
			// Returns the Java method's int unchanged; this wrapper does not interpret it.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("writeFileFormat.()I", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.writer']/class[@name='FileFormatWriter']/method[@name='writeFileTypeBox' and count(parameter)=0]"
		[Register ("writeFileTypeBox", "()V", "GetWriteFileTypeBoxHandler")]
		public virtual unsafe void WriteFileTypeBox ()
		{
			// Argument-free virtual call into writeFileTypeBox.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("writeFileTypeBox.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.writer']/class[@name='FileFormatWriter']/method[@name='writeImageHeaderBox' and count(parameter)=0]"
		[Register ("writeImageHeaderBox", "()V", "GetWriteImageHeaderBoxHandler")]
		public virtual unsafe void WriteImageHeaderBox ()
		{
			// Argument-free virtual call into writeImageHeaderBox.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("writeImageHeaderBox.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.writer']/class[@name='FileFormatWriter']/method[@name='writeJP2HeaderBox' and count(parameter)=0]"
		[Register ("writeJP2HeaderBox", "()V", "GetWriteJP2HeaderBoxHandler")]
		public virtual unsafe void WriteJP2HeaderBox ()
		{
			// Argument-free virtual call into writeJP2HeaderBox; like the other void methods, it
			// returns nothing to check.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("writeJP2HeaderBox.()V", this, null);
		}

	}
}
