/*
 * Exposes a Java ICC profile version object to .NET through JNI. The two properties read and write
 * the Java byte fields uMajor and uMinor directly. The four-byte constructor creates the Java
 * instance, and Write forwards to the Java write method. All member access goes through the shared
 * static _members table, which is keyed by the Java class path. When Java calls write, it enters
 * through the registered handler and n_Write, which dispatch to the virtual Write, so a managed
 * override is honoured.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

	namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Types {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/types/ICCProfileVersion", DoNotGenerateAcw=true)]
	public class ICCProfileVersion : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("size")]
		public const int Size = (int) 4;

		[global::Android.Runtime.Register ("uMajor")]
		public sbyte UMajor {
			get {
				// The key is the field name plus its JNI type code B, a Java byte, which is signed
				// and so maps to sbyte.
				return _members.InstanceFields.GetSByteValue ("uMajor.B", this);
			}
			set {
				_members.InstanceFields.SetValue ("uMajor.B", this, value);
			}
		}

		[global::Android.Runtime.Register ("uMinor")]
		public sbyte UMinor {
			get {
				return _members.InstanceFields.GetSByteValue ("uMinor.B", this);
			}
			set {
				_members.InstanceFields.SetValue ("uMinor.B", this, value);
			}
		}

		internal static IntPtr class_ref {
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
		/// Used by the runtime to wrap an existing Java object; transfer says who owns the
		/// reference.
		/// </summary>
		protected ICCProfileVersion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(BBBB)V", "")]
		public unsafe ICCProfileVersion (sbyte major, sbyte minor, sbyte res1, sbyte res2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java peer exists, so creating another object would
			// orphan it.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (major);
			__args [1] = new JniArgumentValue (minor);
			__args [2] = new JniArgumentValue (res1);
			__args [3] = new JniArgumentValue (res2);
			// The signature (BBBB)V selects the Java constructor that takes four bytes and returns
			// void.
			var __r = _members.InstanceMethods.StartCreateInstance ("(BBBB)V", GetType (), __args);
			// The new local reference is handed over to this wrapper before the Java constructor
			// body runs in FinishCreateInstance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(BBBB)V", this, __args);
		}

		static Delegate cb_write_Ljava_io_RandomAccessFile_;
#pragma warning disable 0169
		static Delegate GetWrite_Ljava_io_RandomAccessFile_Handler ()
		{
			// The delegate is built on first request and then reused for later registrations.
			if (cb_write_Ljava_io_RandomAccessFile_ == null)
				cb_write_Ljava_io_RandomAccessFile_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Write_Ljava_io_RandomAccessFile_);
			return cb_write_Ljava_io_RandomAccessFile_;
		}

		static void n_Write_Ljava_io_RandomAccessFile_ (IntPtr jnienv, IntPtr native__this, IntPtr native_raf)
		{
			// Both peers are looked up without taking ownership, because the references belong to
			// the calling JNI frame.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Types.ICCProfileVersion> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var raf = global::Java.Lang.Object.GetObject<global::Java.IO.RandomAccessFile> (native_raf, JniHandleOwnership.DoNotTransfer)!;
			__this.Write (raf);
		}
#pragma warning restore 0169

		[Register ("write", "(Ljava/io/RandomAccessFile;)V", "GetWrite_Ljava_io_RandomAccessFile_Handler")]
		public virtual unsafe void Write (global::Java.IO.RandomAccessFile raf)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null raf is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (raf is null ? IntPtr.Zero : ((global::Java.Lang.Object) raf).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Ljava/io/RandomAccessFile;)V", this, __args);
			} finally {
				// Keeps raf reachable until the Java call returns, so its handle is not released
				// mid-call.
				global::System.GC.KeepAlive (raf);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/types/ICCProfileVersion", typeof (ICCProfileVersion));
	}
}

#pragma warning restore 1591
