/*
 * Wraps a Java ICCTagTable, which extends java.util.Hashtable, so the inherited Hashtable members
 * apply to it. A table is built either through the protected byte-array constructor or through the
 * static CreateInstance factory. Write sends the table to a RandomAccessFile. Write is also
 * registered as overridable: when Java calls write on an instance of a managed subclass, the
 * registered handler routes that call back into the C# override.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags
{
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTagTable", DoNotGenerateAcw=true)]
	public class ICCTagTable : global::Java.Util.Hashtable
	{
		/// <summary>
		/// The JNI class handle for ICCTagTable, available to other wrappers in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Caches the JNI IDs for ICCTagTable; the constructors and both methods go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTagTable", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTagTable));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ICCTagTable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Builds the Java table from data. The array is copied to Java before the call and copied
		/// back after it.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "([B)V", "")]
		protected unsafe ICCTagTable (byte[] data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when a Java object is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				const string __id = "([B)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is attached before the Java constructor completes, so callbacks
				// during construction can resolve this instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Calls the Java static createInstance and wraps the returned reference as ICCTagTable,
		/// taking over its local reference.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("createInstance", "([B)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTagTable;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTagTable CreateInstance (byte[] data)
		{
			const global::System.String __id = "createInstance.([B)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCTagTable;";
			IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTagTable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (data != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate that Java uses to reach the managed Write; it is created on first
		/// request.
		/// </summary>
		static Delegate cb_write_Ljava_io_RandomAccessFile_;
#pragma warning restore 0169

		/// <summary>
		/// Called by the runtime when it registers native methods. Later calls reuse the cached
		/// delegate.
		/// </summary>
		static Delegate GetWrite_Ljava_io_RandomAccessFile_Handler ()
		{
			if (cb_write_Ljava_io_RandomAccessFile_ == null)
				cb_write_Ljava_io_RandomAccessFile_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Write_Ljava_io_RandomAccessFile_);
			return cb_write_Ljava_io_RandomAccessFile_;
		}

		/// <summary>
		/// Entry point for Java calls to write on a managed subclass. It finds the wrappers for the
		/// table and the file without taking ownership of either reference, then calls the virtual
		/// Write so a C# override runs.
		/// </summary>
		static void n_Write_Ljava_io_RandomAccessFile_ (IntPtr jnienv, IntPtr native__this, IntPtr native_raf)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTagTable __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags.ICCTagTable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.IO.RandomAccessFile? raf = global::Java.Lang.Object.GetObject<global::Java.IO.RandomAccessFile> (native_raf, JniHandleOwnership.DoNotTransfer);
			__this.Write (raf);
		}

		/// <summary>
		/// Override this to handle writes that Java calls on a managed subclass; the base version
		/// calls the Java write method.
		/// </summary>
		[global::Android.Runtime.Register ("write", "(Ljava/io/RandomAccessFile;)V", "GetWrite_Ljava_io_RandomAccessFile_Handler")]
		public virtual unsafe void Write (global::Java.IO.RandomAccessFile? raf)
		{
			const global::System.String __id = "write.(Ljava/io/RandomAccessFile;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null raf is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((raf == null) ? IntPtr.Zero : ((global::Java.Lang.Object) raf).Handle);
				// When the instance is a managed subclass, a non-virtual Java call is chosen, so
				// an override that calls base.Write reaches Java's write instead of calling itself
				// again.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps raf reachable until the Java call returns, so its handle stays valid
				// during the call.
				global::System.GC.KeepAlive (raf);
			}
		}

	}
}
