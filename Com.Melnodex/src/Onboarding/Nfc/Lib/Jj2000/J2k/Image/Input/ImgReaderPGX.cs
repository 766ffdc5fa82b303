/*
 * Wraps a Java PGX image reader so managed code can build one from a file or a path string and
 * call its close, data and per-c query methods through JNI. Each call packs its arguments into a
 * stack-allocated JniArgumentValue array and looks the Java method up by name and signature in the
 * shared _members table. Returned object references are turned back into managed DataBlk wrappers.
 * Calls also run the other way: each Get...Handler gives the runtime a lazily created delegate to
 * a static n_ method, which finds the managed wrapper for the Java object and calls its
 * overridable member, so a managed subclass's override runs when Java invokes that method. The
 * class also exposes the two values of the endian interface it implements.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPGX']"
	[global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/input/ImgReaderPGX", DoNotGenerateAcw=true)]
	public class ImgReaderPGX : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReader, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IEndianType {
		/// <summary>
		/// One table per class that holds the Java class and the members looked up by the
		/// name-plus-signature strings below; every constructor, method and callback in this class
		/// goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/input/ImgReaderPGX", typeof (ImgReaderPGX));

		/// <summary>
		/// Hides the base class's class_ref, so this type yields the JNI handle of the PGX reader's
		/// own Java class, which ThresholdClass returns.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's table, so the base wrapper resolves JNI calls against ImgReaderPGX
		/// and not against ImgReader.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this binding
		/// level stands for, for use by the base wrapper.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Copies the two integer constants of the endian interface as compile-time values, so
		/// reading them needs no JNI call: BigEndian is 0 and LittleEndian is 1.
		/// </summary>
		public static class InterfaceConsts {
			[global::Android.Runtime.Register ("BIG_ENDIAN")]
			public const int BigEndian = (int) 0;

			[global::Android.Runtime.Register ("LITTLE_ENDIAN")]
			public const int LittleEndian = (int) 1;
		}


		/// <summary>
		/// Used when an existing Java object is wrapped; transfer says whether this wrapper takes
		/// over the JNI reference or only borrows it.
		/// </summary>
		protected ImgReaderPGX (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Creates a new Java PGX reader from a java.io.File; a null file reaches Java as a null
		/// reference.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/io/File;)V", "")]
		public unsafe ImgReaderPGX (global::Java.IO.File @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and is bound to this wrapper,
			// so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (@in == null ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				// Creation is split so that SetHandle can bind this wrapper to the new Java object
				// between the two steps; the order Start, SetHandle, Finish has to be kept, and
				// TransferLocalRef lets the wrapper take over the local reference that Start
				// returns.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/File;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/File;)V", this, __args);
			} finally {
				// Only the raw handle of @in went into the argument array, so the managed File
				// must stay reachable until the Java constructor has finished with it.
				global::System.GC.KeepAlive (@in);
			}
		}

		/// <summary>
		/// Same creation path as the File constructor, but the path string is turned into a Java
		/// string first.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ImgReaderPGX (string? inName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// NewString makes a JNI local reference to a Java copy of inName; the finally block
			// releases it whether or not construction throws.
			IntPtr native_inName = JNIEnv.NewString (inName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_inName);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_inName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPGX']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{

			// No argument array is needed because close takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPGX']/method[@name='getCompData' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null blk reaches Java as null; otherwise the wrapper's existing handle is
				// passed, so Java works on the same DataBlk object the caller holds.
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, __args);
				// Wraps the returned reference as a managed DataBlk and takes over its local
				// reference, so it is released without further code here.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps blk reachable until the Java call returns, since only its raw handle went
				// into the argument array.
				global::System.GC.KeepAlive (blk);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPGX']/method[@name='getFixedPoint' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
		public override unsafe int GetFixedPoint (int c)
		{
			// Only a primitive int is passed, so nothing needs to be released or kept alive and no
			// try/finally is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getFixedPoint.(I)I", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPGX']/method[@name='getInternCompData' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetInternCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				// Same marshalling as GetCompData; only the Java method named in the signature
				// string differs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getInternCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (blk);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPGX']/method[@name='getNomRangeBits' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getNomRangeBits", "(I)I", "GetGetNomRangeBits_IHandler")]
		public override unsafe int GetNomRangeBits (int c)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getNomRangeBits.(I)I", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.input']/class[@name='ImgReaderPGX']/method[@name='isOrigSigned' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("isOrigSigned", "(I)Z", "GetIsOrigSigned_IHandler")]
		public override unsafe bool IsOrigSigned (int c)
		{
			// The Java boolean result comes back directly as a C# bool, with no reference to
			// release.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isOrigSigned.(I)Z", this, __args);
		}

		/// <summary>
		/// Delegate for Java-to-managed close calls; GetCloseHandler creates it on first request
		/// and the static field keeps it reachable and reused afterwards.
		/// </summary>
		static Delegate? cb_close;
		/// <summary>
		/// Named by the Register attribute on Close; the runtime calls it to get the delegate when
		/// a managed subclass that overrides Close is registered with Java.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_Close so that a managed exception thrown
			// inside is handled at the JNI boundary instead of passing straight into Java.
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Entry point for a Java call to close on an object that has a managed peer; it looks up
		/// the wrapper and calls the C# Close, which a subclass may override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the JNI caller and must not be
			// released here.
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGX> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
		static Delegate? cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		static Delegate GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Java-to-managed route for getCompData: both incoming references are only borrowed, and
		/// the managed result is handed back as a new local reference that the JNI caller receives.
		/// </summary>
		static IntPtr n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGX> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// blk is wrapped without taking ownership, so the Java DataBlk stays valid for the
			// caller once this returns.
			var blk = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetCompData (blk, c));
			return __ret;
		}
		/// <summary>
		/// Same lazy, cached delegate pattern as cb_close, for getFixedPoint.
		/// </summary>
		static Delegate? cb_getFixedPoint_I;
		static Delegate GetGetFixedPoint_IHandler ()
		{
			if (cb_getFixedPoint_I == null)
				cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFixedPoint_I);
			return cb_getFixedPoint_I;
		}

		/// <summary>
		/// Matches the JNI shape of env, this and one int, returning an int; no conversion is
		/// needed either way.
		/// </summary>
		static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGX> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetFixedPoint (c);
			return __ret;
		}
		/// <summary>
		/// Same pattern again, for getInternCompData.
		/// </summary>
		static Delegate? cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		static Delegate GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Handles references like the getCompData callback, but calls GetInternCompData.
		/// </summary>
		static IntPtr n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGX> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var blk = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetInternCompData (blk, c));
			return __ret;
		}
		/// <summary>
		/// Cached delegate for getNomRangeBits callbacks.
		/// </summary>
		static Delegate? cb_getNomRangeBits_I;
		static Delegate GetGetNomRangeBits_IHandler ()
		{
			if (cb_getNomRangeBits_I == null)
				cb_getNomRangeBits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetNomRangeBits_I);
			return cb_getNomRangeBits_I;
		}

		/// <summary>
		/// Passes c to the possibly overridden GetNomRangeBits and returns its int result
		/// unchanged.
		/// </summary>
		static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGX> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetNomRangeBits (c);
			return __ret;
		}
		/// <summary>
		/// Cached delegate for isOrigSigned callbacks.
		/// </summary>
		static Delegate? cb_isOrigSigned_I;
		static Delegate GetIsOrigSigned_IHandler ()
		{
			if (cb_isOrigSigned_I == null)
				cb_isOrigSigned_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsOrigSigned_I);
			return cb_isOrigSigned_I;
		}

		/// <summary>
		/// Returns the managed bool result to Java as its boolean.
		/// </summary>
		static bool n_IsOrigSigned_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Input.ImgReaderPGX> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsOrigSigned (c);
			return __ret;
		}
	}
}
