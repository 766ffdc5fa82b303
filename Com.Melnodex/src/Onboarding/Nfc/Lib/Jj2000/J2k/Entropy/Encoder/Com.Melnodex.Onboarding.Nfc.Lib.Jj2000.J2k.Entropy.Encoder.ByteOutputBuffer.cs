/*
 * Exposes the Java class ByteOutputBuffer to C#: two constructors, a byte read by position, a
 * reset, a size query, a bulk copy into a caller's array and a single-value write. Each managed
 * method forwards to the Java method of the same name through a shared static member table.
 * GetByte, Reset, Size and ToByteArray are virtual and each has a connector named in its Register
 * attribute, so a managed subclass that overrides one can be called from Java through the matching
 * n_ callback. Write is not virtual and has no connector, so Java calls to write never reach
 * managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/ByteOutputBuffer", DoNotGenerateAcw=true)]
	public class ByteOutputBuffer : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/ByteOutputBuffer", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ByteOutputBuffer));
		/// <summary>
		/// These mirror the Java constants BUF_DEF_LEN and BUF_INC; being const, their values are
		/// compiled into every caller, so a change on the Java side is not seen until this binding
		/// is rebuilt.
		/// </summary>
		[global::Android.Runtime.Register ("BUF_DEF_LEN")]
		public const int BufDefLen = 256;

		[global::Android.Runtime.Register ("BUF_INC")]
		public const int BufInc = 512;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA1135:Declare the parameter 'handle' as an explicit IntPtr", Justification = "This breaks JNI's SetHandle contract.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ByteOutputBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ByteOutputBuffer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when the runtime is already binding this wrapper to an
			// existing Java instance.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Creates the Java object through its one-int constructor, passing size unchanged.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(I)V", "")]
		public unsafe ByteOutputBuffer (int size) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (size);
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		/// <summary>
		/// Caches the callback delegate so it is built on the first request from the runtime and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_getByte_I;
#pragma warning disable 0169
		static Delegate GetGetByte_IHandler ()
		{
			if (cb_getByte_I == null)
				cb_getByte_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetByte_I);
			return cb_getByte_I;
		}

		/// <summary>
		/// Runs when Java calls getByte on an object whose managed subclass overrides GetByte: it
		/// finds the managed wrapper for the Java reference without taking ownership of it and
		/// returns the managed result to Java.
		/// </summary>
		static int n_GetByte_I (IntPtr jnienv, IntPtr native__this, int pos)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ByteOutputBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetByte (pos);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getByte", "(I)I", "GetGetByte_IHandler")]
		public virtual unsafe int GetByte (int pos)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (pos);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getByte.(I)I", this, __args);
		}

		static Delegate? cb_reset;
#pragma warning disable 0169
		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reset);
			return cb_reset;
		}

		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ByteOutputBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Reset ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("reset", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("reset.()V", this, null);
		}

		static Delegate? cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Size);
			return cb_size;
		}

		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ByteOutputBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Size ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("size", "()I", "GetSizeHandler")]
		public virtual unsafe int Size ()
		{
			return _members.InstanceMethods.InvokeVirtualInt32Method ("size.()I", this, null);
		}

		static Delegate? cb_toByteArray_IIarrayBI;
#pragma warning disable 0169
		static Delegate GetToByteArray_IIarrayBIHandler ()
		{
			if (cb_toByteArray_IIarrayBI == null)
				cb_toByteArray_IIarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIILI_V) n_ToByteArray_IIarrayBI);
			return cb_toByteArray_IIarrayBI;
		}

		/// <summary>
		/// Java-to-managed path for an overridden ToByteArray: the Java array is copied into a
		/// managed array, the override fills it, and the managed contents are copied back so the
		/// Java caller sees what was written.
		/// </summary>
		static void n_ToByteArray_IIarrayBI (IntPtr jnienv, IntPtr native__this, int off, int len, IntPtr native_outbuf, int outoff)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ByteOutputBuffer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? outbuf = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_outbuf, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.ToByteArray (off, len, outbuf, outoff);
			if (outbuf != null)
				global::Android.Runtime.JNIEnv.CopyArray (outbuf, native_outbuf);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("toByteArray", "(II[BI)V", "GetToByteArray_IIarrayBIHandler")]
		public virtual unsafe void ToByteArray (int off, int len, byte[]? outbuf, int outoff)
		{
			// The managed array cannot be passed to Java directly, so a Java copy is made first; a
			// null outbuf becomes a null Java reference.
			IntPtr native_outbuf = global::Android.Runtime.JNIEnv.NewArray (outbuf);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (off);
				__args [1] = new JniArgumentValue (len);
				__args [2] = new JniArgumentValue (native_outbuf);
				__args [3] = new JniArgumentValue (outoff);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toByteArray.(II[BI)V", this, __args);
			} finally {
				// Copying back makes the bytes Java wrote into its copy appear in the caller's
				// array; the local reference is then deleted so repeated calls do not exhaust the
				// JNI local reference table.
				if (outbuf != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_outbuf, outbuf);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_outbuf);
				}
				global::System.GC.KeepAlive (outbuf);
			}
		}

		[global::Android.Runtime.Register ("write", "(I)V", "")]
		public unsafe void Write (int b)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (b);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("write.(I)V", this, __args);
		}

	}
}
#pragma warning restore 1591
