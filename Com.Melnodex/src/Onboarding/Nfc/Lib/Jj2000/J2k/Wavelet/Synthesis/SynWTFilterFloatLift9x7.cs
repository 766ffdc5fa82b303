/*
 * Exposes a Java filter class to .NET through JNI, so that C# code can read its settings and run
 * its two array methods. Each property or method either forwards a managed call to the Java
 * virtual method with the registered name and signature, or lets Java call back into the managed
 * override through a static n_ callback, which is reached by a delegate built on first use. The
 * support-length, implementation-type and reversibility getters return whatever the Java object
 * reports. The two array methods copy managed float arrays into new Java arrays, invoke Java, then
 * copy the contents back so the caller sees what Java wrote. All calls share one static
 * JniPeerMembers table that names the Java class and finds its methods from name-and-signature
 * strings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis {

	/// <summary>
	/// Binds this type to the named Java class; DoNotGenerateAcw=true means no Android callable
	/// wrapper is generated for it, so the Java class must already exist.
	/// </summary>
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SynWTFilterFloatLift9x7", DoNotGenerateAcw=true)]
	public class SynWTFilterFloatLift9x7 : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SynWTFilterFloat {

		/// <summary>
		/// A C# const, so its value is compiled into each caller and read without any JNI call; the
		/// Register attribute records the Java field name it mirrors, and new hides any inherited
		/// member with the same name.
		/// </summary>
		[Register ("ALPHA")]
		public new const float Alpha = (float) -1.5861343f;

		[Register ("BETA")]
		public const float Beta = (float) -0.052980117f;

		[Register ("DELTA")]
		public const float Delta = (float) 0.44350687f;

		[Register ("GAMMA")]
		public const float Gamma = (float) 0.8829111f;

		/// <summary>
		/// Starts null and is filled by the handler getter below on first request, so the delegate
		/// is built once and then reused.
		/// </summary>
		static Delegate? cb_getAnHighNegSupport;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the AnHighNegSupport getter names this method, and the runtime
		/// calls it to get the delegate it binds to the Java native callback.
		/// </summary>
		static Delegate GetGetAnHighNegSupportHandler ()
		{
			if (cb_getAnHighNegSupport is null)
				cb_getAnHighNegSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAnHighNegSupport);
			return cb_getAnHighNegSupport;
		}

		/// <summary>
		/// Entry point for calls from Java: jnienv and native__this arrive as raw handles, and the
		/// returned int goes straight back to the Java caller.
		/// </summary>
		static int n_GetAnHighNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer finds or wraps the managed peer without taking ownership of the
			// handle, which stays owned by the calling JNI frame.
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AnHighNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes the Java method virtually, so Java picks the most derived implementation; the
		/// "name.(signature)" string is the lookup key, and null is passed because the method takes
		/// no arguments.
		/// </summary>
		public override unsafe int AnHighNegSupport {
			[Register ("getAnHighNegSupport", "()I", "GetGetAnHighNegSupportHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getAnHighNegSupport.()I", this, null); }
		}

		static Delegate? cb_getAnHighPosSupport;
#pragma warning disable 0169
		static Delegate GetGetAnHighPosSupportHandler ()
		{
			if (cb_getAnHighPosSupport is null)
				cb_getAnHighPosSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAnHighPosSupport);
			return cb_getAnHighPosSupport;
		}

		static int n_GetAnHighPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AnHighPosSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same forwarding as AnHighNegSupport; the value comes from getAnHighPosSupport on the
		/// Java object.
		/// </summary>
		public override unsafe int AnHighPosSupport {
			[Register ("getAnHighPosSupport", "()I", "GetGetAnHighPosSupportHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getAnHighPosSupport.()I", this, null); }
		}

		static Delegate? cb_getAnLowNegSupport;
#pragma warning disable 0169
		static Delegate GetGetAnLowNegSupportHandler ()
		{
			if (cb_getAnLowNegSupport is null)
				cb_getAnLowNegSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAnLowNegSupport);
			return cb_getAnLowNegSupport;
		}

		static int n_GetAnLowNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AnLowNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same forwarding pattern; the value comes from getAnLowNegSupport.
		/// </summary>
		public override unsafe int AnLowNegSupport {
			[Register ("getAnLowNegSupport", "()I", "GetGetAnLowNegSupportHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getAnLowNegSupport.()I", this, null); }
		}

		static Delegate? cb_getAnLowPosSupport;
#pragma warning disable 0169
		static Delegate GetGetAnLowPosSupportHandler ()
		{
			if (cb_getAnLowPosSupport is null)
				cb_getAnLowPosSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAnLowPosSupport);
			return cb_getAnLowPosSupport;
		}

		static int n_GetAnLowPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AnLowPosSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same forwarding pattern; the value comes from getAnLowPosSupport.
		/// </summary>
		public override unsafe int AnLowPosSupport {
			[Register ("getAnLowPosSupport", "()I", "GetGetAnLowPosSupportHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getAnLowPosSupport.()I", this, null); }
		}

		static Delegate? cb_getImplType;
#pragma warning disable 0169
		static Delegate GetGetImplTypeHandler ()
		{
			if (cb_getImplType is null)
				cb_getImplType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImplType);
			return cb_getImplType;
		}

		static int n_GetImplType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImplType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int that Java's getImplType reports, without interpreting it here.
		/// </summary>
		public override unsafe int ImplType {
			[Register ("getImplType", "()I", "GetGetImplTypeHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getImplType.()I", this, null); }
		}

		static Delegate? cb_isReversible;
#pragma warning disable 0169
		/// <summary>
		/// Uses the _Z marshal delegate because JNI writes boolean as Z, in contrast to the int
		/// getters above, which use _I.
		/// </summary>
		static Delegate GetIsReversibleHandler ()
		{
			if (cb_isReversible is null)
				cb_isReversible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReversible);
			return cb_isReversible;
		}

		static bool n_IsReversible (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReversible;
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses InvokeVirtualBooleanMethod to match the ()Z signature; calling an Int32 variant
		/// here would not match the Java method.
		/// </summary>
		public override unsafe bool IsReversible {
			[Register ("isReversible", "()Z", "GetIsReversibleHandler")]
			get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isReversible.()Z", this, null); }
		}

		/// <summary>
		/// Compile-time constant mirroring the Java KH field, inlined into callers just like Alpha.
		/// </summary>
		[Register ("KH")]
		public new const float Kh = (float) 1.2301741f;

		/// <summary>
		/// Compile-time constant mirroring the Java KL field; new hides any inherited member of
		/// that name.
		/// </summary>
		[Register ("KL")]
		public new const float Kl = (float) 0.8128931f;

		static Delegate? cb_getSynHighNegSupport;
#pragma warning disable 0169
		static Delegate GetGetSynHighNegSupportHandler ()
		{
			if (cb_getSynHighNegSupport is null)
				cb_getSynHighNegSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSynHighNegSupport);
			return cb_getSynHighNegSupport;
		}

		static int n_GetSynHighNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SynHighNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same forwarding pattern; the value comes from getSynHighNegSupport.
		/// </summary>
		public override unsafe int SynHighNegSupport {
			[Register ("getSynHighNegSupport", "()I", "GetGetSynHighNegSupportHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getSynHighNegSupport.()I", this, null); }
		}

		static Delegate? cb_getSynHighPosSupport;
#pragma warning disable 0169
		static Delegate GetGetSynHighPosSupportHandler ()
		{
			if (cb_getSynHighPosSupport is null)
				cb_getSynHighPosSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSynHighPosSupport);
			return cb_getSynHighPosSupport;
		}

		static int n_GetSynHighPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SynHighPosSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same forwarding pattern; the value comes from getSynHighPosSupport.
		/// </summary>
		public override unsafe int SynHighPosSupport {
			[Register ("getSynHighPosSupport", "()I", "GetGetSynHighPosSupportHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getSynHighPosSupport.()I", this, null); }
		}

		static Delegate? cb_getSynLowNegSupport;
#pragma warning disable 0169
		static Delegate GetGetSynLowNegSupportHandler ()
		{
			if (cb_getSynLowNegSupport is null)
				cb_getSynLowNegSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSynLowNegSupport);
			return cb_getSynLowNegSupport;
		}

		static int n_GetSynLowNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SynLowNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same forwarding pattern; the value comes from getSynLowNegSupport.
		/// </summary>
		public override unsafe int SynLowNegSupport {
			[Register ("getSynLowNegSupport", "()I", "GetGetSynLowNegSupportHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getSynLowNegSupport.()I", this, null); }
		}

		static Delegate? cb_getSynLowPosSupport;
#pragma warning disable 0169
		static Delegate GetGetSynLowPosSupportHandler ()
		{
			if (cb_getSynLowPosSupport is null)
				cb_getSynLowPosSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSynLowPosSupport);
			return cb_getSynLowPosSupport;
		}

		static int n_GetSynLowPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SynLowPosSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same forwarding pattern; the value comes from getSynLowPosSupport.
		/// </summary>
		public override unsafe int SynLowPosSupport {
			[Register ("getSynLowPosSupport", "()I", "GetGetSynLowPosSupportHandler")]
			get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getSynLowPosSupport.()I", this, null); }
		}

		static Delegate? cb_isSameAsFullWT_III;
#pragma warning disable 0169
		static Delegate GetIsSameAsFullWT_IIIHandler ()
		{
			if (cb_isSameAsFullWT_III is null)
				cb_isSameAsFullWT_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_Z) n_IsSameAsFullWT_III);
			return cb_isSameAsFullWT_III;
		}

		/// <summary>
		/// The three ints from Java are passed unchanged to the managed IsSameAsFullWT, and its
		/// bool is returned as the Java boolean.
		/// </summary>
		static bool n_IsSameAsFullWT_III (IntPtr jnienv, IntPtr native__this, int tailOvrlp, int headOvrlp, int inLen)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSameAsFullWT (tailOvrlp, headOvrlp, inLen);
		}
#pragma warning restore 0169

		[Register ("isSameAsFullWT", "(III)Z", "GetIsSameAsFullWT_IIIHandler")]
		public override unsafe bool IsSameAsFullWT (int tailOvrlp, int headOvrlp, int inLen)
		{
			const string __id = "isSameAsFullWT.(III)Z";
			
			// Three stack slots, filled in the order of the (III) signature: tailOvrlp, headOvrlp,
			// inLen; reordering them would pass the values to the wrong Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (tailOvrlp);
			__args [1] = new JniArgumentValue (headOvrlp);
			__args [2] = new JniArgumentValue (inLen);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		static Delegate? cb_synthetize_hpf_arrayFIIIarrayFIIIarrayFII;
#pragma warning disable 0169
		static Delegate GetSynthetize_hpf_arrayFIIIarrayFIIIarrayFIIHandler ()
		{
			if (cb_synthetize_hpf_arrayFIIIarrayFIIIarrayFII is null)
				cb_synthetize_hpf_arrayFIIIarrayFIIIarrayFII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIILIIILII_V) n_Synthetize_hpf_arrayFIIIarrayFIIIarrayFII);
			return cb_synthetize_hpf_arrayFIIIarrayFIIIarrayFII;
		}

		/// <summary>
		/// Called from Java with array handles; each array is copied into managed memory before the
		/// managed override runs.
		/// </summary>
		static void n_Synthetize_hpf_arrayFIIIarrayFIIIarrayFII (IntPtr jnienv, IntPtr native__this, IntPtr native_lowSig, int lowOff, int lowLen, int lowStep, IntPtr native_highSig, int highOff, int highLen, int highStep, IntPtr native_outSig, int outOff, int outStep)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray makes a managed copy of the Java array; it can yield null, which is why
			// each copy-back below is guarded.
			var lowSig = (float[]?) JNIEnv.GetArray (native_lowSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			var highSig = (float[]?) JNIEnv.GetArray (native_highSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			var outSig = (float[]?) JNIEnv.GetArray (native_outSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			// The override works on the managed copies, so nothing it writes reaches Java until
			// the copy-back steps that follow.
			__this.Synthetize_hpf (lowSig, lowOff, lowLen, lowStep, highSig, highOff, highLen, highStep, outSig, outOff, outStep);
			// Copies every array back, not only outSig, so that any change the override makes to
			// an input array also reaches the Java side.
			if (lowSig != null)
				JNIEnv.CopyArray (lowSig, native_lowSig);
			if (highSig != null)
				JNIEnv.CopyArray (highSig, native_highSig);
			if (outSig != null)
				JNIEnv.CopyArray (outSig, native_outSig);
		}
#pragma warning restore 0169

		[Register ("synthetize_hpf", "([FIII[FIII[FII)V", "GetSynthetize_hpf_arrayFIIIarrayFIIIarrayFIIHandler")]
		public override unsafe void Synthetize_hpf (float[] lowSig, int lowOff, int lowLen, int lowStep, float[] highSig, int highOff, int highLen, int highStep, float[] outSig, int outOff, int outStep)
		{
			const string __id = "synthetize_hpf.([FIII[FIII[FII)V";
			// Allocates Java arrays that hold copies of the managed contents; Java writes into
			// these copies, not into the caller's arrays.
			var native_lowSig = JNIEnv.NewArray (lowSig);
			var native_highSig = JNIEnv.NewArray (highSig);
			var native_outSig = JNIEnv.NewArray (outSig);
			try {
				// Eleven slots in the order of the ([FIII[FIII[FII)V signature: array, offset,
				// length and step for low, the same four for high, then array, offset and step for
				// out, which has no length.
				JniArgumentValue* __args = stackalloc JniArgumentValue [11];
				__args [0] = new JniArgumentValue (native_lowSig);
				__args [1] = new JniArgumentValue (lowOff);
				__args [2] = new JniArgumentValue (lowLen);
				__args [3] = new JniArgumentValue (lowStep);
				__args [4] = new JniArgumentValue (native_highSig);
				__args [5] = new JniArgumentValue (highOff);
				__args [6] = new JniArgumentValue (highLen);
				__args [7] = new JniArgumentValue (highStep);
				__args [8] = new JniArgumentValue (native_outSig);
				__args [9] = new JniArgumentValue (outOff);
				__args [10] = new JniArgumentValue (outStep);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (lowSig != null) {
					// Copies the Java array back into the managed one, so results written by Java,
					// such as into outSig, become visible to the caller.
					JNIEnv.CopyArray (native_lowSig, lowSig);
					// Frees the local reference made by NewArray; without this, each call would
					// keep a reference in the thread's limited JNI local table.
					JNIEnv.DeleteLocalRef (native_lowSig);
				}
				if (highSig != null) {
					JNIEnv.CopyArray (native_highSig, highSig);
					JNIEnv.DeleteLocalRef (native_highSig);
				}
				if (outSig != null) {
					JNIEnv.CopyArray (native_outSig, outSig);
					JNIEnv.DeleteLocalRef (native_outSig);
				}
				// Keeps the managed arrays reachable until the native call and the copy-back have
				// both finished.
				GC.KeepAlive (lowSig);
				GC.KeepAlive (highSig);
				GC.KeepAlive (outSig);
			}
		}

		static Delegate? cb_synthetize_lpf_arrayFIIIarrayFIIIarrayFII;
#pragma warning disable 0169
		static Delegate GetSynthetize_lpf_arrayFIIIarrayFIIIarrayFIIHandler ()
		{
			if (cb_synthetize_lpf_arrayFIIIarrayFIIIarrayFII is null)
				cb_synthetize_lpf_arrayFIIIarrayFIIIarrayFII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIILIIILII_V) n_Synthetize_lpf_arrayFIIIarrayFIIIarrayFII);
			return cb_synthetize_lpf_arrayFIIIarrayFIIIarrayFII;
		}

		/// <summary>
		/// Mirror of the high-pass callback: copies the arrays into managed memory, runs the
		/// managed Synthetize_lpf, then writes each array back to Java.
		/// </summary>
		static void n_Synthetize_lpf_arrayFIIIarrayFIIIarrayFII (IntPtr jnienv, IntPtr native__this, IntPtr native_lowSig, int lowOff, int lowLen, int lowStep, IntPtr native_highSig, int highOff, int highLen, int highStep, IntPtr native_outSig, int outOff, int outStep)
		{
			var __this = global::Java.Lang.Object.GetObject<SynWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var lowSig = (float[]?) JNIEnv.GetArray (native_lowSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			var highSig = (float[]?) JNIEnv.GetArray (native_highSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			var outSig = (float[]?) JNIEnv.GetArray (native_outSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.Synthetize_lpf (lowSig, lowOff, lowLen, lowStep, highSig, highOff, highLen, highStep, outSig, outOff, outStep);
			if (lowSig != null)
				JNIEnv.CopyArray (lowSig, native_lowSig);
			if (highSig != null)
				JNIEnv.CopyArray (highSig, native_highSig);
			if (outSig != null)
				JNIEnv.CopyArray (outSig, native_outSig);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same marshalling as Synthetize_hpf, with the Java synthetize_lpf method as the target.
		/// </summary>
		[Register ("synthetize_lpf", "([FIII[FIII[FII)V", "GetSynthetize_lpf_arrayFIIIarrayFIIIarrayFIIHandler")]
		public override unsafe void Synthetize_lpf (float[] lowSig, int lowOff, int lowLen, int lowStep, float[] highSig, int highOff, int highLen, int highStep, float[] outSig, int outOff, int outStep)
		{
			const string __id = "synthetize_lpf.([FIII[FIII[FII)V";
			// Fresh Java copies of the managed arrays are made for each call, so the cost grows
			// with the full array lengths, not with lowLen or highLen.
			var native_lowSig = JNIEnv.NewArray (lowSig);
			var native_highSig = JNIEnv.NewArray (highSig);
			var native_outSig = JNIEnv.NewArray (outSig);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [11];
				__args [0] = new JniArgumentValue (native_lowSig);
				__args [1] = new JniArgumentValue (lowOff);
				__args [2] = new JniArgumentValue (lowLen);
				__args [3] = new JniArgumentValue (lowStep);
				__args [4] = new JniArgumentValue (native_highSig);
				__args [5] = new JniArgumentValue (highOff);
				__args [6] = new JniArgumentValue (highLen);
				__args [7] = new JniArgumentValue (highStep);
				__args [8] = new JniArgumentValue (native_outSig);
				__args [9] = new JniArgumentValue (outOff);
				__args [10] = new JniArgumentValue (outStep);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (lowSig != null) {
					JNIEnv.CopyArray (native_lowSig, lowSig);
					JNIEnv.DeleteLocalRef (native_lowSig);
				}
				if (highSig != null) {
					JNIEnv.CopyArray (native_highSig, highSig);
					JNIEnv.DeleteLocalRef (native_highSig);
				}
				if (outSig != null) {
					JNIEnv.CopyArray (native_outSig, outSig);
					JNIEnv.DeleteLocalRef (native_outSig);
				}
				GC.KeepAlive (lowSig);
				GC.KeepAlive (highSig);
				GC.KeepAlive (outSig);
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The JNI handle of the Java class, available to other binding code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected SynWTFilterFloatLift9x7 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type from the Java class path and this managed type; every invoke above
		/// uses it to find methods by their name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SynWTFilterFloatLift9x7", typeof (SynWTFilterFloatLift9x7));

		[Register (".ctor", "()V", "")]
		public unsafe SynWTFilterFloatLift9x7 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle can already be set when this managed object is being created as the peer of
			// an existing Java object; in that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the ()V constructor but does not run the constructor
			// yet, so that the handle can be attached first.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the local reference to this object, which turns it into the
			// reference it keeps.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the object whose handle is now attached, finishing
			// the two-step creation.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
