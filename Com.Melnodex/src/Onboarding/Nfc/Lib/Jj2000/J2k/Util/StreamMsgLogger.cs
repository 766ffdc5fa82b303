/*
 * Lets C# code use a Java StreamMsgLogger, which implements IMsgLogger. Every constructor and
 * method forwards to the Java object through the shared _members table. The three constructors
 * differ only in how the two output targets are passed: as .NET Streams, PrintWriters or Writers,
 * each with an int lw. Flush, Println and Printmsg each convert their strings to Java local
 * references, call Java, and delete those references afterwards. The static n_ methods carry calls
 * from Java back to the virtual C# members when a C# subclass overrides them.
 */
using System;
using System.IO;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='StreamMsgLogger']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/util/StreamMsgLogger", DoNotGenerateAcw=true)]
	public class StreamMsgLogger : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.IMsgLogger {

		/// <summary>
		/// Java static constants mirrored as C# const ints: Log 0, Info 1, Warning 2, Error 3.
		/// Being const, their values are copied into callers at build time rather than read from
		/// Java.
		/// </summary>
		public static class InterfaceConsts {

			[Register ("ERROR")]
			public const int Error = (int) 3;

			[Register ("INFO")]
			public const int Info = (int) 1;

			[Register ("LOG")]
			public const int Log = (int) 0;

			[Register ("WARNING")]
			public const int Warning = (int) 2;
		}

		/// <summary>
		/// Lookup table of JNI class and member ids for the Java class, shared by every call in
		/// this file.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/util/StreamMsgLogger", typeof (StreamMsgLogger));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java StreamMsgLogger that already exists, for example one returned from Java;
		/// transfer says who owns the reference.
		/// </summary>
		protected StreamMsgLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='StreamMsgLogger']/constructor[@name='StreamMsgLogger' and count(parameter)=3 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='java.io.OutputStream'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Ljava/io/OutputStream;Ljava/io/OutputStream;I)V", "")]
		public unsafe StreamMsgLogger (global::System.IO.Stream outstr, global::System.IO.Stream errstr, int lw) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this wrapper already holds a handle.
			if (Handle != IntPtr.Zero)
				return;

			// Each .NET Stream is wrapped as a Java OutputStream local reference so the Java
			// constructor can write to it.
			IntPtr native_outstr = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (outstr);
			IntPtr native_errstr = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (errstr);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_outstr);
				__args [1] = new JniArgumentValue (native_errstr);
				__args [2] = new JniArgumentValue (lw);
				// Same three steps as in ParameterList: allocate the Java object, bind the handle,
				// then run the constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/OutputStream;Ljava/io/OutputStream;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/OutputStream;Ljava/io/OutputStream;I)V", this, __args);
			} finally {
				// The adapter local references are freed once construction is over. The managed
				// streams stay alive until then.
				JNIEnv.DeleteLocalRef (native_outstr);
				JNIEnv.DeleteLocalRef (native_errstr);
				global::System.GC.KeepAlive (outstr);
				global::System.GC.KeepAlive (errstr);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='StreamMsgLogger']/constructor[@name='StreamMsgLogger' and count(parameter)=3 and parameter[1][@type='java.io.PrintWriter'] and parameter[2][@type='java.io.PrintWriter'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Ljava/io/PrintWriter;Ljava/io/PrintWriter;I)V", "")]
		public unsafe StreamMsgLogger (global::Java.IO.PrintWriter outstr, global::Java.IO.PrintWriter errstr, int lw) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The PrintWriter overload checks for an existing handle in the same way.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null writer is passed as a null Java reference. Otherwise the writer's own
				// handle is passed, with no new reference to free afterwards.
				__args [0] = new JniArgumentValue (outstr == null ? IntPtr.Zero : ((global::Java.Lang.Object) outstr).Handle);
				__args [1] = new JniArgumentValue (errstr == null ? IntPtr.Zero : ((global::Java.Lang.Object) errstr).Handle);
				__args [2] = new JniArgumentValue (lw);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/PrintWriter;Ljava/io/PrintWriter;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/PrintWriter;Ljava/io/PrintWriter;I)V", this, __args);
			} finally {
				// Keeps both writers alive until the Java constructor has returned.
				global::System.GC.KeepAlive (outstr);
				global::System.GC.KeepAlive (errstr);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='StreamMsgLogger']/constructor[@name='StreamMsgLogger' and count(parameter)=3 and parameter[1][@type='java.io.Writer'] and parameter[2][@type='java.io.Writer'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Ljava/io/Writer;Ljava/io/Writer;I)V", "")]
		public unsafe StreamMsgLogger (global::Java.IO.Writer outstr, global::Java.IO.Writer errstr, int lw) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The Writer overload returns early the same way as the other constructors.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// As with the PrintWriter overload, each non-null Writer passes its existing
				// handle.
				__args [0] = new JniArgumentValue (outstr == null ? IntPtr.Zero : ((global::Java.Lang.Object) outstr).Handle);
				__args [1] = new JniArgumentValue (errstr == null ? IntPtr.Zero : ((global::Java.Lang.Object) errstr).Handle);
				__args [2] = new JniArgumentValue (lw);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/Writer;Ljava/io/Writer;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/Writer;Ljava/io/Writer;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (outstr);
				global::System.GC.KeepAlive (errstr);
			}
		}

		/// <summary>
		/// Cached delegate for the Flush entry point, created once and then reused.
		/// </summary>
		static Delegate cb_flush;
#pragma warning disable 0169
		static Delegate GetFlushHandler ()
		{
			if (cb_flush == null)
				cb_flush = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Flush);
			return cb_flush;
		}

		/// <summary>
		/// Entry from Java for flush(). It borrows the native `this` and calls the virtual C#
		/// Flush, so any override runs.
		/// </summary>
		static void n_Flush (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.StreamMsgLogger __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.StreamMsgLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Flush ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='StreamMsgLogger']/method[@name='flush' and count(parameter)=0]"
		[Register ("flush", "()V", "GetFlushHandler")]
		public virtual unsafe void Flush ()
		{
			const string __id = "flush.()V";
			// A call with no arguments, so no local references need freeing afterwards.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the Println entry point.
		/// </summary>
		static Delegate cb_println_Ljava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetPrintln_Ljava_lang_String_IIHandler ()
		{
			if (cb_println_Ljava_lang_String_II == null)
				cb_println_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_Println_Ljava_lang_String_II);
			return cb_println_Ljava_lang_String_II;
		}

		/// <summary>
		/// Entry from Java for println. str is borrowed as a C# string and the two ints are passed
		/// through unchanged.
		/// </summary>
		static void n_Println_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_str, int flind, int ind)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.StreamMsgLogger __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.StreamMsgLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string str = JNIEnv.GetString (native_str, JniHandleOwnership.DoNotTransfer);
			__this.Println (str, flind, ind);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='StreamMsgLogger']/method[@name='println' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("println", "(Ljava/lang/String;II)V", "GetPrintln_Ljava_lang_String_IIHandler")]
		public virtual unsafe void Println (string str, int flind, int ind)
		{
			const string __id = "println.(Ljava/lang/String;II)V";
			// str becomes a Java string local reference, freed in the finally block.
			IntPtr native_str = JNIEnv.NewString (str);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_str);
				__args [1] = new JniArgumentValue (flind);
				// The order of the arguments must match the (String, int, int) JNI signature.
				__args [2] = new JniArgumentValue (ind);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_str);
			}
		}

		/// <summary>
		/// Cached delegate for the Printmsg entry point.
		/// </summary>
		static Delegate cb_printmsg_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPrintmsg_ILjava_lang_String_Handler ()
		{
			if (cb_printmsg_ILjava_lang_String_ == null)
				cb_printmsg_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_Printmsg_ILjava_lang_String_);
			return cb_printmsg_ILjava_lang_String_;
		}

		/// <summary>
		/// Entry from Java for printmsg. The int comes first, matching the Java parameter order.
		/// </summary>
		static void n_Printmsg_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int sev, IntPtr native_msg)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.StreamMsgLogger __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.StreamMsgLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			__this.Printmsg (sev, msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='StreamMsgLogger']/method[@name='printmsg' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("printmsg", "(ILjava/lang/String;)V", "GetPrintmsg_ILjava_lang_String_Handler")]
		public virtual unsafe void Printmsg (int sev, string msg)
		{
			const string __id = "printmsg.(ILjava/lang/String;)V";
			// msg becomes a Java string local reference, freed in the finally block whether the
			// call returns or throws.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (sev);
				__args [1] = new JniArgumentValue (native_msg);
				// Virtual call, so a Java subclass override of printmsg is the code that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

	}
}
