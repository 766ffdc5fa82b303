/*
 * Wraps a Java entropy-coder object so managed code can create it, call its code-block, precinct
 * and tile-component queries, and read or write its seven StringSpec fields over JNI. Calls in
 * either direction go through the shared static _members table, which is bound to the Java class
 * by name. Managed-to-Java calls pack their arguments into a stack-allocated JniArgumentValue
 * array and dispatch virtually, so overrides on the Java side apply. Java-to-managed calls arrive
 * at the static n_ callbacks, which look up the managed peer and forward to the matching virtual
 * method. Those callbacks are handed out through lazily cached delegates that the Register
 * attributes name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder {
	/// <summary>
	/// <para>A class to encode code-blocks using a <code>CBlkQuantDataSrcEnc</code> instance as input.</para>
	/// </summary>
	/// <java-name>
	/// com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/StdEntropyCoder
	/// </java-name>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/StdEntropyCoder", DoNotGenerateAcw=true)]
	public class StdEntropyCoder : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.EntropyCoder, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.IStdEntropyCoderOptions {
		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same _members table that every other
		/// member uses, so it always names the class registered at the bottom of this type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the member table for this exact class, so field and
		/// method lookups resolve against the StdEntropyCoder Java class rather than the
		/// EntropyCoder base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle the base type compares against when it invokes members; it comes from
		/// _members, like class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with the Java class in _members; together with ThresholdClass it
		/// ties this wrapper type to its Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected StdEntropyCoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed finalize callback; it stays null until
		/// GetFinalizeHandler first runs.
		/// </summary>
		static Delegate? cb_finalize;
#pragma warning disable 0169
		static Delegate GetFinalizeHandler ()
		{
			if (cb_finalize == null)
				cb_finalize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Finalize);
			return cb_finalize;
		}

		/// <summary>
		/// Java calls this entry point with a raw object handle. DoNotTransfer leaves that
		/// reference owned by the JNI caller, and the managed peer's virtual Finalize then runs,
		/// including any managed override.
		/// </summary>
		static void n_Finalize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Finalize ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for getCBlkHeight; it is filled on first use by the handler
		/// below.
		/// </summary>
		static Delegate? cb_getCBlkHeight_II;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of GetCBlkHeight; it creates the delegate once,
		/// matching the two-int, int-returning JNI signature.
		/// </summary>
		static Delegate GetGetCBlkHeight_IIHandler ()
		{
			if (cb_getCBlkHeight_II == null)
				cb_getCBlkHeight_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetCBlkHeight_II);
			return cb_getCBlkHeight_II;
		}

		/// <summary>
		/// Forwards tile index t and component index c, in that order, to the managed GetCBlkHeight
		/// and returns its int straight to Java.
		/// </summary>
		static int n_GetCBlkHeight_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCBlkHeight (t, c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for getCBlkWidth, created lazily like the height one.
		/// </summary>
		static Delegate? cb_getCBlkWidth_II;
#pragma warning disable 0169
		static Delegate GetGetCBlkWidth_IIHandler ()
		{
			if (cb_getCBlkWidth_II == null)
				cb_getCBlkWidth_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetCBlkWidth_II);
			return cb_getCBlkWidth_II;
		}

		/// <summary>
		/// Forwards t and c unchanged to the managed GetCBlkWidth; the peer is looked up without
		/// taking ownership of the incoming handle.
		/// </summary>
		static int n_GetCBlkWidth_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCBlkWidth (t, c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for getNextCodeBlock, whose JNI signature takes an int and an
		/// object and returns an object.
		/// </summary>
		static Delegate? cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute of GetNextCodeBlock; it builds the delegate on
		/// first request and reuses it after that.
		/// </summary>
		static Delegate GetGetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_Handler ()
		{
			if (cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_ == null)
				cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_GetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_);
			return cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_;
		}

		/// <summary>
		/// Entry point for Java calls to getNextCodeBlock: component c is passed through and the
		/// CBlkRateDistStats handle is wrapped before the managed method runs.
		/// </summary>
		static IntPtr n_GetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_ (IntPtr jnienv, IntPtr native__this, int c, IntPtr native_ccb)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming ccb handle stays owned by Java (DoNotTransfer), so wrapping it here
			// does not release the caller's reference.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats? ccb = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats> (native_ccb, JniHandleOwnership.DoNotTransfer);
			// The managed result is converted to a new local JNI reference, which is what a JNI
			// method returning an object hands back to its Java caller.
			return JNIEnv.ToLocalJniHandle (__this.GetNextCodeBlock (c, ccb));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for getPPX, which takes three ints and returns an int.
		/// </summary>
		static Delegate? cb_getPPX_III;
#pragma warning disable 0169
		static Delegate GetGetPPX_IIIHandler ()
		{
			if (cb_getPPX_III == null)
				cb_getPPX_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_GetPPX_III);
			return cb_getPPX_III;
		}

		/// <summary>
		/// Passes t, c and resolution level rl through in the same order to the managed GetPPX.
		/// </summary>
		static int n_GetPPX_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetPPX (t, c, rl);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for getPPY, shaped like the getPPX one.
		/// </summary>
		static Delegate? cb_getPPY_III;
#pragma warning disable 0169
		static Delegate GetGetPPY_IIIHandler ()
		{
			if (cb_getPPY_III == null)
				cb_getPPY_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_GetPPY_III);
			return cb_getPPY_III;
		}

		/// <summary>
		/// Passes t, c and rl through unchanged to the managed GetPPY and returns its int.
		/// </summary>
		static int n_GetPPY_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetPPY (t, c, rl);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for initTileComp, a two-int void method.
		/// </summary>
		static Delegate? cb_initTileComp_II;
#pragma warning disable 0169
		static Delegate GetInitTileComp_IIHandler ()
		{
			if (cb_initTileComp_II == null)
				cb_initTileComp_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_InitTileComp_II);
			return cb_initTileComp_II;
		}

		/// <summary>
		/// Forwards nt and nc to the managed InitTileComp; nothing is returned to Java.
		/// </summary>
		static void n_InitTileComp_II (IntPtr jnienv, IntPtr native__this, int nt, int nc)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.InitTileComp (nt, nc);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for precinctPartitionUsed, which returns a JNI boolean.
		/// </summary>
		static Delegate? cb_precinctPartitionUsed_II;
#pragma warning disable 0169
		static Delegate GetPrecinctPartitionUsed_IIHandler ()
		{
			if (cb_precinctPartitionUsed_II == null)
				cb_precinctPartitionUsed_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_PrecinctPartitionUsed_II);
			return cb_precinctPartitionUsed_II;
		}

		/// <summary>
		/// The parameters arrive as component c first and tile t second, the reverse of the (t, c)
		/// order used by the height, width and PPX/PPY callbacks, and they are forwarded in that
		/// same order.
		/// </summary>
		static bool n_PrecinctPartitionUsed_II (IntPtr jnienv, IntPtr native__this, int c, int t)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.StdEntropyCoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PrecinctPartitionUsed (c, t);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java instance field bms directly; every access crosses JNI, and
		/// nothing is cached on the managed side.
		/// </summary>
		[Register ("bms")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec? Bms {
			get {
				const string __id = "bms.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				// The field id string pairs the Java field name with its type descriptor, which
				// JNI needs to find the field.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObjectValue returns a local reference; TransferLocalRef lets the returned
				// wrapper take it over, so no local reference is left behind.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "bms.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				// A temporary local reference is made for the value so that it can be stored in
				// the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// The temporary local reference is deleted in finally even if SetValue throws;
					// the Java field keeps its own reference to the object.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java field css, read and written over JNI with the same reference handling as Bms.
		/// </summary>
		[Register ("css")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec? Css {
			get {
				const string __id = "css.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "css.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java field lcs, accessed in the same way as Bms: each read wraps a transferred local
		/// reference, and each write deletes its temporary one.
		/// </summary>
		[Register ("lcs")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec? Lcs {
			get {
				const string __id = "lcs.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "lcs.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java field mqrs; each read and write crosses JNI.
		/// </summary>
		[Register ("mqrs")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec? Mqrs {
			get {
				const string __id = "mqrs.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mqrs.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java field rts, with the same getter and setter pattern.
		/// </summary>
		[Register ("rts")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec? Rts {
			get {
				const string __id = "rts.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "rts.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java field sss, with the same getter and setter pattern.
		/// </summary>
		[Register ("sss")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec? Sss {
			get {
				const string __id = "sss.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "sss.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Java field tts, the last of the seven StringSpec fields, all of which the constructor
		/// also receives as arguments.
		/// </summary>
		[Register ("tts")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec? Tts {
			get {
				const string __id = "tts.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "tts.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Single member table that binds this managed type to the Java class path; every field
		/// access, method call and threshold property above goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/StdEntropyCoder", typeof (StdEntropyCoder));

		/// <summary>
		/// Mirrors the Java constant DEF_THREADS_NUM; it is a string here, not an int.
		/// </summary>
		[global::Android.Runtime.Register ("DEF_THREADS_NUM")]
		public const string DefThreadsNum = "0";

		/// <summary>
		/// <para>The increment of the threads priority.</para>
		/// </summary>
		/// <java-name>
		/// THREADS_PRIORITY_INC
		/// </java-name>
		[global::Android.Runtime.Register ("THREADS_PRIORITY_INC")]
		public const int ThreadsPriorityInc = (int) 0;

		/// <summary>
		/// Mirrors the Java constant THREADS_PROP_NAME, the full property key as a string.
		/// </summary>
		[global::Android.Runtime.Register ("THREADS_PROP_NAME")]
		public const string ThreadsPropName = "com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder.StdEntropyCoder.nthreads";

		/// <summary>
		/// <para>Creates a new entropy coder engine.</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/quantizer/CBlkQuantDataSrcEnc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/CBlkSizeSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/PrecinctSizeSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;)V", "")]
		public unsafe StdEntropyCoder (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Quantizer.ICBlkQuantDataSrcEnc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.CBlkSizeSpec cblks, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.PrecinctSizeSpec pss, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec bms, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec mqrs, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec rts, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec css, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec sss, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec lcs, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.StringSpec tts) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the Java object already exists, so the constructor
			// returns without creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Ten slots hold the ten constructor arguments in the same order as the JNI
				// signature; a null argument becomes IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((cblks == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cblks).Handle);
				__args [2] = new JniArgumentValue ((pss == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pss).Handle);
				__args [3] = new JniArgumentValue ((bms == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bms).Handle);
				__args [4] = new JniArgumentValue ((mqrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mqrs).Handle);
				__args [5] = new JniArgumentValue ((rts == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rts).Handle);
				__args [6] = new JniArgumentValue ((css == null) ? IntPtr.Zero : ((global::Java.Lang.Object) css).Handle);
				__args [7] = new JniArgumentValue ((sss == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sss).Handle);
				__args [8] = new JniArgumentValue ((lcs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lcs).Handle);
				__args [9] = new JniArgumentValue ((tts == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tts).Handle);
				// Passing this.GetType() lets a managed subclass be created together with its own
				// Java counterpart type instead of the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/quantizer/CBlkQuantDataSrcEnc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/CBlkSizeSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/PrecinctSizeSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;)V", this.GetType (), __args);
				// The new object's local reference is handed to this wrapper before the Java
				// constructor body runs in FinishCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments that were used
				// to allocate the instance.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/quantizer/CBlkQuantDataSrcEnc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/CBlkSizeSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/PrecinctSizeSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec;)V", this, __args);
			} finally {
				// Only raw handles went into __args, so each managed argument is kept reachable
				// until the JNI calls have finished with those handles.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (cblks);
				global::System.GC.KeepAlive (pss);
				global::System.GC.KeepAlive (bms);
				global::System.GC.KeepAlive (mqrs);
				global::System.GC.KeepAlive (rts);
				global::System.GC.KeepAlive (css);
				global::System.GC.KeepAlive (sss);
				global::System.GC.KeepAlive (lcs);
				global::System.GC.KeepAlive (tts);
			}
		}

		/// <summary>
		/// <para>Invokes the Java <c>finalize</c> method of this entropy coder.</para>
		/// </summary>
		/// <java-name>
		/// finalize
		/// </java-name>
		[Register ("finalize", "()V", "GetFinalizeHandler")]
		public virtual unsafe void Finalize ()
		{
			// Signature key "finalize.()V", used to look up the Java method.
			const string __id = "finalize.()V";
			try {
				// Called virtually with no arguments, so a Java override of finalize is the one
				// that runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// <para>Returns the height of the code-blocks in the specified tile-component, in number of
		/// coefficients.</para>
		/// </summary>
		/// <java-name>
		/// getCBlkHeight
		/// </java-name>
		[Register ("getCBlkHeight", "(II)I", "GetGetCBlkHeight_IIHandler")]
		public override unsafe int GetCBlkHeight (int t, int c)
		{
			// Signature key: two int parameters, int result.
			const string __id = "getCBlkHeight.(II)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (t);
				__args [1] = new JniArgumentValue (c);
				// The int from Java is returned as is; argument 0 is the tile and argument 1 is
				// the component.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// <para>Returns the width of the code-blocks in the specified tile-component, in number of
		/// coefficients.</para>
		/// </summary>
		/// <java-name>
		/// getCBlkWidth
		/// </java-name>
		[Register ("getCBlkWidth", "(II)I", "GetGetCBlkWidth_IIHandler")]
		public override unsafe int GetCBlkWidth (int t, int c)
		{
			// Same call shape as GetCBlkHeight, with the same (t, c) argument order.
			const string __id = "getCBlkWidth.(II)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (t);
				__args [1] = new JniArgumentValue (c);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// <para>Returns the next code-block in the current tile for the specified component, as a
		/// CBlkRateDistStats object.</para>
		/// </summary>
		/// <java-name>
		/// getNextCodeBlock
		/// </java-name>
		[Register ("getNextCodeBlock", "(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;", "GetGetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_Handler")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats GetNextCodeBlock (int c, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats ccb)
		{
			// Signature key for an int plus a CBlkRateDistStats argument that returns a
			// CBlkRateDistStats.
			const string __id = "getNextCodeBlock.(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (c);
				// A null ccb is passed to Java as a null reference.
				__args [1] = new JniArgumentValue ((ccb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ccb).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is transferred to a managed wrapper; the
				// null-forgiving operator means a null result from Java is not checked here.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps ccb alive until the Java call has used its handle.
				global::System.GC.KeepAlive (ccb);
			}
		}

		/// <summary>
		/// <para>Returns the horizontal coordinate of the precinct partition origin of the specified
		/// tile-component, relative to the specified resolution level.</para>
		/// </summary>
		/// <java-name>
		/// getPPX
		/// </java-name>
		[Register ("getPPX", "(III)I", "GetGetPPX_IIIHandler")]
		public override unsafe int GetPPX (int t, int c, int rl)
		{
			// Signature key: three ints (t, c, rl) returning an int.
			const string __id = "getPPX.(III)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (t);
				__args [1] = new JniArgumentValue (c);
				// The resolution level goes last, after tile and component.
				__args [2] = new JniArgumentValue (rl);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// <para>Returns the vertical coordinate of the precinct partition origin of the specified
		/// tile-component, relative to the specified resolution level.</para>
		/// </summary>
		/// <java-name>
		/// getPPY
		/// </java-name>
		[Register ("getPPY", "(III)I", "GetGetPPY_IIIHandler")]
		public override unsafe int GetPPY (int t, int c, int rl)
		{
			// Same call shape as GetPPX, for the vertical coordinate.
			const string __id = "getPPY.(III)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (t);
				__args [1] = new JniArgumentValue (c);
				__args [2] = new JniArgumentValue (rl);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// <para>Initializes the per tile-component state for the given numbers of tiles and
		/// components.</para>
		/// </summary>
		/// <java-name>
		/// initTileComp
		/// </java-name>
		[Register ("initTileComp", "(II)V", "GetInitTileComp_IIHandler")]
		public virtual unsafe void InitTileComp (int nt, int nc)
		{
			// Signature key for a two-int method with no return value.
			const string __id = "initTileComp.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (nt);
				__args [1] = new JniArgumentValue (nc);
				// Dispatched virtually; nt goes first and nc second.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// <para>Returns true if a partition into precincts is used in the specified component and
		/// tile.</para>
		/// </summary>
		/// <java-name>
		/// precinctPartitionUsed
		/// </java-name>
		[Register ("precinctPartitionUsed", "(II)Z", "GetPrecinctPartitionUsed_IIHandler")]
		public override unsafe bool PrecinctPartitionUsed (int c, int t)
		{
			// Signature key for a two-int method returning a Java boolean.
			const string __id = "precinctPartitionUsed.(II)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Component goes first here and tile second, so a caller that swaps them for
				// consistency with GetPPX would query the wrong tile-component.
				__args [0] = new JniArgumentValue (c);
				__args [1] = new JniArgumentValue (t);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

	}
}
