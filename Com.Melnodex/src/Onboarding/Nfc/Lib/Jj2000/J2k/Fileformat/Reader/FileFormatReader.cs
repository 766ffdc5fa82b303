/*
 * Wraps the Java FileFormatReader, which reads box-structured file data from an IRandomAccessIO
 * source. C# code can construct it, drive its box-reading methods and query where code streams
 * were found. The constructor creates the Java object around the given source, and every later
 * call forwards over JNI to that object through the shared _members table. Java calls to
 * overridden members re-enter C# through a cached cb_ delegate and a static n_ method. The
 * JP2FFUsed flag is a Java field read and written in place on each access. InterfaceConsts copies
 * the box and marker constants of IFileFormatBoxes as C# constants.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']"
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/fileformat/reader/FileFormatReader", DoNotGenerateAcw=true)]
	public partial class FileFormatReader : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes {
		/// <summary>
		/// JNI lookup table for the Java FileFormatReader class. Every method and field string
		/// below is resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/fileformat/reader/FileFormatReader", typeof (FileFormatReader));

		/// <summary>
		/// Raw class handle shared by all instances of this wrapper.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Supplies the base with this class's member table so inherited calls resolve here.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never), EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle the Java.Lang.Object base uses when choosing how to dispatch calls for this
		/// type.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never), EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type the base compares with GetType() to spot managed subclasses.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never), EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reader handed across JNI; no new Java object is created.
		/// </summary>
		protected FileFormatReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/constructor[@name='FileFormatReader' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.io.RandomAccessIO']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;)V", "")]
		public unsafe FileFormatReader (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java created this peer first, the handle is already set and constructing again
			// would create a second reader.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The IRandomAccessIO is cast to Java.Lang.Object to reach its handle, so it must
				// be a Java-backed object. A null source becomes a zero handle, which Java
				// receives as null.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// GetType() lets a managed subclass get its own Java class allocated in place of
				// FileFormatReader.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;)V", GetType (), __args);
				// Adopts the returned local reference as this wrapper's handle before the
				// constructor body runs on the Java side.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the source, now that callbacks can resolve this
				// peer.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;)V", this, __args);
			} finally {
				// Keeps the source peer alive until construction finishes, so its handle stays
				// valid across the JNI calls.
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Lazily created delegate for the FirstCodeStreamLength callback; it is built once and
		/// then reused.
		/// </summary>
		static Delegate cb_getFirstCodeStreamLength;
#pragma warning disable 0169
		static Delegate GetGetFirstCodeStreamLengthHandler ()
		{
			if (cb_getFirstCodeStreamLength == null)
				cb_getFirstCodeStreamLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstCodeStreamLength);
			return cb_getFirstCodeStreamLength;
		}

		/// <summary>
		/// Java-to-C# path for getFirstCodeStreamLength: finds the peer without owning the
		/// reference and reads the virtual property.
		/// </summary>
		static int n_GetFirstCodeStreamLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FirstCodeStreamLength;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/method[@name='getFirstCodeStreamLength' and count(parameter)=0]"
		public virtual unsafe int FirstCodeStreamLength {
			[Register ("getFirstCodeStreamLength", "()I", "GetGetFirstCodeStreamLengthHandler")]
			get {
				// Signature ()I: no arguments in, one Java int out, returned unchanged.
				const string __id = "getFirstCodeStreamLength.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Callback cache for FirstCodeStreamPos, with the same create-once pattern.
		/// </summary>
		static Delegate cb_getFirstCodeStreamPos;
#pragma warning disable 0169
		static Delegate GetGetFirstCodeStreamPosHandler ()
		{
			if (cb_getFirstCodeStreamPos == null)
				cb_getFirstCodeStreamPos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstCodeStreamPos);
			return cb_getFirstCodeStreamPos;
		}

		/// <summary>
		/// Routes a Java call into the managed FirstCodeStreamPos, so an override supplies the
		/// position Java receives.
		/// </summary>
		static int n_GetFirstCodeStreamPos (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FirstCodeStreamPos;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/method[@name='getFirstCodeStreamPos' and count(parameter)=0]"
		public virtual unsafe int FirstCodeStreamPos {
			[Register ("getFirstCodeStreamPos", "()I", "GetGetFirstCodeStreamPosHandler")]
			get {
				const string __id = "getFirstCodeStreamPos.()I";
				// The position comes back as a Java int, so it is limited to the int range even
				// though GetCodeStreamPos reports long values.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Callback cache for GetCodeStreamPos; the delegate returns an IntPtr because the result
		/// is a Java array reference.
		/// </summary>
		static Delegate cb_getCodeStreamPos;
#pragma warning disable 0169
		static Delegate GetGetCodeStreamPosHandler ()
		{
			if (cb_getCodeStreamPos == null)
				cb_getCodeStreamPos = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCodeStreamPos);
			return cb_getCodeStreamPos;
		}

		static IntPtr n_GetCodeStreamPos (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed long[] returned by the override is turned into a new Java long array
			// before being handed back to Java.
			return JNIEnv.NewArray (__this.GetCodeStreamPos ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/method[@name='getCodeStreamPos' and count(parameter)=0]"
		[Register ("getCodeStreamPos", "()[J", "GetGetCodeStreamPosHandler")]
		public virtual unsafe long[] GetCodeStreamPos ()
		{
			// Signature ()[J: the Java method returns an array of long.
			const string __id = "getCodeStreamPos.()[J";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the returned Java array into a managed long[] and takes over its local
			// reference, so each call yields a fresh managed array.
			return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		/// <summary>
		/// Callback cache for ReadContiguousCodeStreamBox; its Func type lists long, int, long and
		/// a bool result.
		/// </summary>
		static Delegate cb_readContiguousCodeStreamBox_JIJ;
#pragma warning disable 0169
		static Delegate GetReadContiguousCodeStreamBox_JIJHandler ()
		{
			if (cb_readContiguousCodeStreamBox_JIJ == null)
				cb_readContiguousCodeStreamBox_JIJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int, long, bool>) n_ReadContiguousCodeStreamBox_JIJ);
			return cb_readContiguousCodeStreamBox_JIJ;
		}

		/// <summary>
		/// Passes pos, length and longLength in Java order to the managed method and returns its
		/// bool to Java.
		/// </summary>
		static bool n_ReadContiguousCodeStreamBox_JIJ (IntPtr jnienv, IntPtr native__this, long pos, int length, long longLength)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadContiguousCodeStreamBox (pos, length, longLength);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/method[@name='readContiguousCodeStreamBox' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("readContiguousCodeStreamBox", "(JIJ)Z", "GetReadContiguousCodeStreamBox_JIJHandler")]
		public virtual unsafe bool ReadContiguousCodeStreamBox (long pos, int length, long longLength)
		{
			// Signature (JIJ)Z: long, int, long in and boolean out. The argument block must keep
			// this order, or Java reads the wrong slots.
			const string __id = "readContiguousCodeStreamBox.(JIJ)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (pos);
			__args [1] = new JniArgumentValue (length);
			__args [2] = new JniArgumentValue (longLength);
			// The returned bool is Java's answer for the box at pos; nothing is checked or
			// adjusted on the managed side.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Callback cache for ReadFileFormat; it uses an Action because the Java method returns
		/// void.
		/// </summary>
		static Delegate cb_readFileFormat;
#pragma warning disable 0169
		static Delegate GetReadFileFormatHandler ()
		{
			if (cb_readFileFormat == null)
				cb_readFileFormat = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReadFileFormat);
			return cb_readFileFormat;
		}

		/// <summary>
		/// Lets Java reach a C# override of ReadFileFormat; it has no return value to pass back.
		/// </summary>
		static void n_ReadFileFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadFileFormat ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/method[@name='readFileFormat' and count(parameter)=0]"
		[Register ("readFileFormat", "()V", "GetReadFileFormatHandler")]
		public virtual unsafe void ReadFileFormat ()
		{
			const string __id = "readFileFormat.()V";
			// Calls the Java readFileFormat with no arguments. Any Java exception it raises
			// surfaces through the JNI call rather than as a return value.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Callback cache for ReadFileTypeBox, created on first request.
		/// </summary>
		static Delegate cb_readFileTypeBox;
#pragma warning disable 0169
		static Delegate GetReadFileTypeBoxHandler ()
		{
			if (cb_readFileTypeBox == null)
				cb_readFileTypeBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ReadFileTypeBox);
			return cb_readFileTypeBox;
		}

		/// <summary>
		/// Forwards a Java call to the managed ReadFileTypeBox and returns its bool.
		/// </summary>
		static bool n_ReadFileTypeBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadFileTypeBox ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/method[@name='readFileTypeBox' and count(parameter)=0]"
		[Register ("readFileTypeBox", "()Z", "GetReadFileTypeBoxHandler")]
		public virtual unsafe bool ReadFileTypeBox ()
		{
			const string __id = "readFileTypeBox.()Z";
			// Signature ()Z: no arguments, and the Java boolean is returned as a C# bool.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Callback cache for ReadIntPropertyBox, which takes a single int length.
		/// </summary>
		static Delegate cb_readIntPropertyBox_I;
#pragma warning disable 0169
		static Delegate GetReadIntPropertyBox_IHandler ()
		{
			if (cb_readIntPropertyBox_I == null)
				cb_readIntPropertyBox_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ReadIntPropertyBox_I);
			return cb_readIntPropertyBox_I;
		}

		/// <summary>
		/// Hands the int length from Java to the managed ReadIntPropertyBox.
		/// </summary>
		static void n_ReadIntPropertyBox_I (IntPtr jnienv, IntPtr native__this, int length)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadIntPropertyBox (length);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/method[@name='readIntPropertyBox' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("readIntPropertyBox", "(I)V", "GetReadIntPropertyBox_IHandler")]
		public virtual unsafe void ReadIntPropertyBox (int length)
		{
			const string __id = "readIntPropertyBox.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The length is the only argument, matching signature (I)V.
			__args [0] = new JniArgumentValue (length);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback cache for ReadJP2HeaderBox; it shares the (JIJ)Z shape of
		/// ReadContiguousCodeStreamBox.
		/// </summary>
		static Delegate cb_readJP2HeaderBox_JIJ;
#pragma warning disable 0169
		static Delegate GetReadJP2HeaderBox_JIJHandler ()
		{
			if (cb_readJP2HeaderBox_JIJ == null)
				cb_readJP2HeaderBox_JIJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int, long, bool>) n_ReadJP2HeaderBox_JIJ);
			return cb_readJP2HeaderBox_JIJ;
		}

		/// <summary>
		/// Passes pos, length and longLength unchanged to the managed ReadJP2HeaderBox and returns
		/// its bool.
		/// </summary>
		static bool n_ReadJP2HeaderBox_JIJ (IntPtr jnienv, IntPtr native__this, long pos, int length, long longLength)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadJP2HeaderBox (pos, length, longLength);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/method[@name='readJP2HeaderBox' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[Register ("readJP2HeaderBox", "(JIJ)Z", "GetReadJP2HeaderBox_JIJHandler")]
		public virtual unsafe bool ReadJP2HeaderBox (long pos, int length, long longLength)
		{
			// Same (JIJ)Z layout as ReadContiguousCodeStreamBox; only the Java method name
			// differs.
			const string __id = "readJP2HeaderBox.(JIJ)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (pos);
			__args [1] = new JniArgumentValue (length);
			__args [2] = new JniArgumentValue (longLength);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Callback cache for ReadUUIDBox, taking one int length.
		/// </summary>
		static Delegate cb_readUUIDBox_I;
#pragma warning disable 0169
		static Delegate GetReadUUIDBox_IHandler ()
		{
			if (cb_readUUIDBox_I == null)
				cb_readUUIDBox_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ReadUUIDBox_I);
			return cb_readUUIDBox_I;
		}

		/// <summary>
		/// Forwards the length from Java to the managed ReadUUIDBox.
		/// </summary>
		static void n_ReadUUIDBox_I (IntPtr jnienv, IntPtr native__this, int length)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadUUIDBox (length);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/method[@name='readUUIDBox' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("readUUIDBox", "(I)V", "GetReadUUIDBox_IHandler")]
		public virtual unsafe void ReadUUIDBox (int length)
		{
			// Signature (I)V: one int in and nothing returned.
			const string __id = "readUUIDBox.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (length);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback cache for ReadUUIDInfoBox, with the same one-int shape as ReadUUIDBox.
		/// </summary>
		static Delegate cb_readUUIDInfoBox_I;
#pragma warning disable 0169
		static Delegate GetReadUUIDInfoBox_IHandler ()
		{
			if (cb_readUUIDInfoBox_I == null)
				cb_readUUIDInfoBox_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ReadUUIDInfoBox_I);
			return cb_readUUIDInfoBox_I;
		}

		/// <summary>
		/// Routes Java's call to the managed ReadUUIDInfoBox with its length.
		/// </summary>
		static void n_ReadUUIDInfoBox_I (IntPtr jnienv, IntPtr native__this, int length)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadUUIDInfoBox (length);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/method[@name='readUUIDInfoBox' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("readUUIDInfoBox", "(I)V", "GetReadUUIDInfoBox_IHandler")]
		public virtual unsafe void ReadUUIDInfoBox (int length)
		{
			// Calls Java readUUIDInfoBox with the length as its only argument.
			const string __id = "readUUIDInfoBox.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (length);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Callback cache for ReadXMLBox, with the same one-int shape.
		/// </summary>
		static Delegate cb_readXMLBox_I;
#pragma warning disable 0169
		static Delegate GetReadXMLBox_IHandler ()
		{
			if (cb_readXMLBox_I == null)
				cb_readXMLBox_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ReadXMLBox_I);
			return cb_readXMLBox_I;
		}

		/// <summary>
		/// Forwards the length from Java to the managed ReadXMLBox.
		/// </summary>
		static void n_ReadXMLBox_I (IntPtr jnienv, IntPtr native__this, int length)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.Reader.FileFormatReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadXMLBox (length);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/method[@name='readXMLBox' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("readXMLBox", "(I)V", "GetReadXMLBox_IHandler")]
		public virtual unsafe void ReadXMLBox (int length)
		{
			// Signature (I)V, identical in layout to the other single-length box readers.
			const string __id = "readXMLBox.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (length);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat.reader']/class[@name='FileFormatReader']/field[@name='JP2FFUsed']"
		[Register ("JP2FFUsed")]
		public bool JP2FFUsed {
			// Reads the Java boolean field directly each time, so the value reflects whatever the
			// Java object last stored and is never cached in C#.
			get {
				return _members.InstanceFields.GetBooleanValue ("JP2FFUsed.Z", this);
			}
			// Writes straight into the Java field, so Java code reading JP2FFUsed afterwards sees
			// the new value.
			set {
				_members.InstanceFields.SetValue ("JP2FFUsed.Z", this, value);
			}
		}

		/// <summary>
		/// C# constant copies of the IFileFormatBoxes values, each tagged with its Java field name.
		/// As const they are compiled into callers. Several values coincide, for example CsbApprox,
		/// CsbPrec and ImbIpr are all 0, so comparisons cannot tell those apart by value alone.
		/// </summary>
		public static class InterfaceConsts {
			[Register ("BITS_PER_COMPONENT_BOX")]
			public const int BitsPerComponentBox = 1651532643;

			[Register ("CAPTURE_RESOLUTION_BOX")]
			public const int CaptureResolutionBox = 1919251299;

			[Register ("CHANNEL_DEFINITION_BOX")]
			public const int ChannelDefinitionBox = 1667523942;

			[Register ("COLOUR_SPECIFICATION_BOX")]
			public const int ColourSpecificationBox = 1668246642;

			[Register ("COMPONENT_MAPPING_BOX")]
			public const int ComponentMappingBox = 1668112752;

			[Register ("CONTIGUOUS_CODESTREAM_BOX")]
			public const int ContiguousCodestreamBox = 1785737827;

			[Register ("CSB_APPROX")]
			public const int CsbApprox = 0;

			[Register ("CSB_ENUM_GREY")]
			public const int CsbEnumGrey = 17;

			[Register ("CSB_ENUM_SRGB")]
			public const int CsbEnumSrgb = 16;

			[Register ("CSB_METH")]
			public const int CsbMeth = 1;

			[Register ("CSB_PREC")]
			public const int CsbPrec = 0;

			[Register ("DEFAULT_DISPLAY_RESOLUTION_BOX")]
			public const int DefaultDisplayResolutionBox = 1919251300;

			[Register ("FILE_TYPE_BOX")]
			public const int FileTypeBox = 1718909296;

			[Register ("FT_BR")]
			public const int FtBr = 1785737760;

			[Register ("IMAGE_HEADER_BOX")]
			public const int ImageHeaderBox = 1768449138;

			[Register ("IMB_C")]
			public const int ImbC = 7;

			[Register ("IMB_IPR")]
			public const int ImbIpr = 0;

			[Register ("IMB_UnkC")]
			public const int IMBUnkC = 1;

			[Register ("IMB_VERS")]
			public const int ImbVers = 256;

			[Register ("INTELLECTUAL_PROPERTY_BOX")]
			public const int IntellectualPropertyBox = 1685074537;

			[Register ("JP2_HEADER_BOX")]
			public const int Jp2HeaderBox = 1785737832;

			[Register ("JP2_SIGNATURE_BOX")]
			public const int Jp2SignatureBox = 1783636000;

			[Register ("PALETTE_BOX")]
			public const int PaletteBox = 1885564018;

			[Register ("RESOLUTION_BOX")]
			public const int ResolutionBox = 1919251232;

			[Register ("URL_BOX")]
			public const int UrlBox = 1970433056;

			[Register ("UUID_BOX")]
			public const int UuidBox = 1970628964;

			[Register ("UUID_INFO_BOX")]
			public const int UuidInfoBox = 1969843814;

			[Register ("UUID_LIST_BOX")]
			public const int UuidListBox = 1969451892;

			[Register ("XML_BOX")]
			public const int XmlBox = 2020437024;
		}
	}
}
