/*
 * Exposes a Java filter class of the same name to managed code through JNI, and lets managed
 * subclasses override its members. A managed call to one of the getters or methods packs its
 * arguments and invokes the Java virtual method through the shared _members table, so the Java
 * class or whichever override the runtime type has answers it. When Java calls a member that a
 * managed subclass overrides, the call arrives at one of the static n_ callbacks. Java finds each
 * callback through the lazily built delegate named in that member's Register attribute, and the
 * callback wraps the Java this and calls the managed override. Float arrays are held on both
 * sides, so each array-taking path copies contents back after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterFloatLift9x7']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterFloatLift9x7", DoNotGenerateAcw=true)]
	public class AnWTFilterFloatLift9x7 : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloat
	{
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterFloatLift9x7']/field[@name='ALPHA']"
		[Register ("ALPHA")]
		public const float Alpha = -1.5861343f;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterFloatLift9x7']/field[@name='BETA']"
		[Register ("BETA")]
		public const float Beta = -0.052980117f;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterFloatLift9x7']/field[@name='DELTA']"
		[Register ("DELTA")]
		public const float Delta = 0.44350687f;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterFloatLift9x7']/field[@name='GAMMA']"
		[Register ("GAMMA")]
		public const float Gamma = 0.8829111f;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterFloatLift9x7']/field[@name='KH']"
		[Register ("KH")]
		public const float Kh = 1.2301741f;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterFloatLift9x7']/field[@name='KL']"
		[Register ("KL")]
		public const float Kl = 0.8128931f;

		/// <summary>
		/// JNI handle of the Java class, read from _members; new hides the parent's member of the
		/// same name, so code here resolves to this Java class rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base whether this peer takes
		/// over the given reference or leaves it with the caller. Nothing else is set up here.
		/// </summary>
		protected AnWTFilterFloatLift9x7 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object and binds it to this managed instance, in three steps whose
		/// order matters.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe AnWTFilterFloatLift9x7 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, and
			// creating a second one would replace it, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed instead of this class, so a managed subclass gets a Java object
			// of its own registered type, and Java calls can then reach its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is bound before FinishCreateInstance runs the Java constructor, so any
			// callback that constructor makes into managed code finds this instance;
			// TransferLocalRef hands the local reference to the peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate for getAnHighNegSupport. It starts null, is built on the first
		/// request and is then reused.
		/// </summary>
		static Delegate? cb_getAnHighNegSupport;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute and looked up by that name when Java binds the
		/// native method, which is why no C# code calls it directly.
		/// </summary>
		static Delegate GetGetAnHighNegSupportHandler ()
		{
			// Example: the first call finds null, wraps n_GetAnHighNegSupport and stores it, and
			// every later call returns that same delegate.
			if (cb_getAnHighNegSupport == null)
				cb_getAnHighNegSupport = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAnHighNegSupport);
			return cb_getAnHighNegSupport;
		}

		/// <summary>
		/// Entry point when Java invokes getAnHighNegSupport on an object whose managed type
		/// overrides it.
		/// </summary>
		static int n_GetAnHighNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the calling Java frame; the existing
			// peer is looked up without taking ownership.
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual property, so a subclass override supplies the value.
			return __this.AnHighNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to the Java getter with a virtual call, so the value comes from the Java class
		/// or from an override.
		/// </summary>
		public override unsafe int AnHighNegSupport {
			[Register ("getAnHighNegSupport", "()I", "GetGetAnHighNegSupportHandler")]
			get {
				const string __id = "getAnHighNegSupport.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Lazily cached callback for getAnHighPosSupport, built the same way as the one above.
		/// </summary>
		static Delegate? cb_getAnHighPosSupport;
#pragma warning disable 0169
		static Delegate GetGetAnHighPosSupportHandler ()
		{
			if (cb_getAnHighPosSupport == null)
				cb_getAnHighPosSupport = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAnHighPosSupport);
			return cb_getAnHighPosSupport;
		}

		/// <summary>
		/// Reached only from Java; it resolves the existing peer without taking the reference and
		/// returns the managed property, so overrides answer.
		/// </summary>
		static int n_GetAnHighPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AnHighPosSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// The int comes straight from the Java method through _members; a JNI int needs no
		/// conversion.
		/// </summary>
		public override unsafe int AnHighPosSupport {
			[Register ("getAnHighPosSupport", "()I", "GetGetAnHighPosSupportHandler")]
			get {
				const string __id = "getAnHighPosSupport.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback for getAnLowNegSupport; built on first use by its handler and kept for
		/// later binds.
		/// </summary>
		static Delegate? cb_getAnLowNegSupport;
#pragma warning disable 0169
		static Delegate GetGetAnLowNegSupportHandler ()
		{
			if (cb_getAnLowNegSupport == null)
				cb_getAnLowNegSupport = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAnLowNegSupport);
			return cb_getAnLowNegSupport;
		}

		/// <summary>
		/// Java-side call into a managed override of AnLowNegSupport; the reference stays owned by
		/// the Java caller.
		/// </summary>
		static int n_GetAnLowNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AnLowNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual Java call keyed by getAnLowNegSupport.()I; any change to the name or signature
		/// must match the Java method exactly, or the lookup fails.
		/// </summary>
		public override unsafe int AnLowNegSupport {
			[Register ("getAnLowNegSupport", "()I", "GetGetAnLowNegSupportHandler")]
			get {
				const string __id = "getAnLowNegSupport.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback for getAnLowPosSupport, filled on first request.
		/// </summary>
		static Delegate? cb_getAnLowPosSupport;
#pragma warning disable 0169
		static Delegate GetGetAnLowPosSupportHandler ()
		{
			if (cb_getAnLowPosSupport == null)
				cb_getAnLowPosSupport = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAnLowPosSupport);
			return cb_getAnLowPosSupport;
		}

		/// <summary>
		/// Routes a Java call of getAnLowPosSupport to the managed property, so a subclass value
		/// reaches Java.
		/// </summary>
		static int n_GetAnLowPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AnLowPosSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns whatever int the Java getter yields, or an override's value through virtual
		/// dispatch.
		/// </summary>
		public override unsafe int AnLowPosSupport {
			[Register ("getAnLowPosSupport", "()I", "GetGetAnLowPosSupportHandler")]
			get {
				const string __id = "getAnLowPosSupport.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback for getFilterType, created once by GetGetFilterTypeHandler.
		/// </summary>
		static Delegate? cb_getFilterType;
#pragma warning disable 0169
		static Delegate GetGetFilterTypeHandler ()
		{
			if (cb_getFilterType == null)
				cb_getFilterType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFilterType);
			return cb_getFilterType;
		}

		/// <summary>
		/// Lets a managed override of FilterType answer calls made from Java.
		/// </summary>
		static int n_GetFilterType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FilterType;
		}
#pragma warning restore 0169

		/// <summary>
		/// The int is passed through from Java as is; this class gives it no meaning of its own.
		/// </summary>
		public override unsafe int FilterType {
			[Register ("getFilterType", "()I", "GetGetFilterTypeHandler")]
			get {
				const string __id = "getFilterType.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback for getImplType, built lazily like the others.
		/// </summary>
		static Delegate? cb_getImplType;
#pragma warning disable 0169
		static Delegate GetGetImplTypeHandler ()
		{
			if (cb_getImplType == null)
				cb_getImplType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImplType);
			return cb_getImplType;
		}

		/// <summary>
		/// Dispatches a Java call of getImplType to the managed ImplType property.
		/// </summary>
		static int n_GetImplType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImplType;
		}
#pragma warning restore 0169

		public override unsafe int ImplType {
			[Register ("getImplType", "()I", "GetGetImplTypeHandler")]
			get {
				const string __id = "getImplType.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Callback for isReversible; the delegate returns bool to match the Z in the JNI
		/// signature.
		/// </summary>
		static Delegate? cb_isReversible;
#pragma warning disable 0169
		static Delegate GetIsReversibleHandler ()
		{
			if (cb_isReversible == null)
				cb_isReversible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReversible);
			return cb_isReversible;
		}

		/// <summary>
		/// Hands a Java call of isReversible to the managed property, so an override's answer goes
		/// back to Java.
		/// </summary>
		static bool n_IsReversible (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsReversible;
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the Boolean invoker because the signature ends in Z; the invoker has to match the
		/// Java return type.
		/// </summary>
		public override unsafe bool IsReversible {
			[Register ("isReversible", "()Z", "GetIsReversibleHandler")]
			get {
				const string __id = "isReversible.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback for getSynHighNegSupport, filled on first use.
		/// </summary>
		static Delegate? cb_getSynHighNegSupport;
#pragma warning disable 0169
		static Delegate GetGetSynHighNegSupportHandler ()
		{
			if (cb_getSynHighNegSupport == null)
				cb_getSynHighNegSupport = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSynHighNegSupport);
			return cb_getSynHighNegSupport;
		}

		/// <summary>
		/// Java entry for getSynHighNegSupport that reaches a managed override.
		/// </summary>
		static int n_GetSynHighNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SynHighNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual Java call; the int result is returned unchanged.
		/// </summary>
		public override unsafe int SynHighNegSupport {
			[Register ("getSynHighNegSupport", "()I", "GetGetSynHighNegSupportHandler")]
			get {
				const string __id = "getSynHighNegSupport.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback for getSynHighPosSupport.
		/// </summary>
		static Delegate? cb_getSynHighPosSupport;
#pragma warning disable 0169
		static Delegate GetGetSynHighPosSupportHandler ()
		{
			if (cb_getSynHighPosSupport == null)
				cb_getSynHighPosSupport = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSynHighPosSupport);
			return cb_getSynHighPosSupport;
		}

		/// <summary>
		/// Routes Java calls of getSynHighPosSupport to the managed property.
		/// </summary>
		static int n_GetSynHighPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SynHighPosSupport;
		}
#pragma warning restore 0169

		public override unsafe int SynHighPosSupport {
			[Register ("getSynHighPosSupport", "()I", "GetGetSynHighPosSupportHandler")]
			get {
				const string __id = "getSynHighPosSupport.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback for getSynLowNegSupport, created once and reused.
		/// </summary>
		static Delegate? cb_getSynLowNegSupport;
#pragma warning disable 0169
		static Delegate GetGetSynLowNegSupportHandler ()
		{
			if (cb_getSynLowNegSupport == null)
				cb_getSynLowNegSupport = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSynLowNegSupport);
			return cb_getSynLowNegSupport;
		}

		/// <summary>
		/// Resolves the peer without taking the reference and returns the managed SynLowNegSupport.
		/// </summary>
		static int n_GetSynLowNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SynLowNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int read from the Java getter through the shared member table.
		/// </summary>
		public override unsafe int SynLowNegSupport {
			[Register ("getSynLowNegSupport", "()I", "GetGetSynLowNegSupportHandler")]
			get {
				const string __id = "getSynLowNegSupport.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback for getSynLowPosSupport.
		/// </summary>
		static Delegate? cb_getSynLowPosSupport;
#pragma warning disable 0169
		static Delegate GetGetSynLowPosSupportHandler ()
		{
			if (cb_getSynLowPosSupport == null)
				cb_getSynLowPosSupport = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSynLowPosSupport);
			return cb_getSynLowPosSupport;
		}

		/// <summary>
		/// Java entry that lets a subclass supply SynLowPosSupport.
		/// </summary>
		static int n_GetSynLowPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SynLowPosSupport;
		}
#pragma warning restore 0169

		public override unsafe int SynLowPosSupport {
			[Register ("getSynLowPosSupport", "()I", "GetGetSynLowPosSupportHandler")]
			get {
				const string __id = "getSynLowPosSupport.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached callback for analyze_hpf; its Action type lists the JNI env, this, and then the
		/// ten Java parameters in signature order.
		/// </summary>
		static Delegate? cb_analyze_hpf_arrayFIIIarrayFIIarrayFII;
#pragma warning disable 0169
		static Delegate GetAnalyze_hpf_arrayFIIIarrayFIIarrayFIIHandler ()
		{
			if (cb_analyze_hpf_arrayFIIIarrayFIIarrayFII == null)
				cb_analyze_hpf_arrayFIIIarrayFIIarrayFII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, int, int, IntPtr, int, int>) n_Analyze_hpf_arrayFIIIarrayFIIarrayFII);
			return cb_analyze_hpf_arrayFIIIarrayFIIarrayFII;
		}

		/// <summary>
		/// Java-to-managed path for analyze_hpf: the three Java arrays become managed arrays, the
		/// override runs on them, and then their contents are written back.
		/// </summary>
		static void n_Analyze_hpf_arrayFIIIarrayFIIarrayFII (IntPtr jnienv, IntPtr native__this, IntPtr native_inSig, int inOff, int inLen, int inStep, IntPtr native_lowSig, int lowOff, int lowStep, IntPtr native_highSig, int highOff, int highStep)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer builds a managed float[] from the Java array without taking the Java
			// caller's reference.
			float[]? inSig = (float[]?) JNIEnv.GetArray (native_inSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			float[]? lowSig = (float[]?) JNIEnv.GetArray (native_lowSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			float[]? highSig = (float[]?) JNIEnv.GetArray (native_highSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			// The ! operators only silence nullability checks; whatever GetArray produced, null
			// included, is passed to the override as is.
			__this.Analyze_hpf (inSig!, inOff, inLen, inStep, lowSig!, lowOff, lowStep, highSig!, highOff, highStep);
			// Copying back lets the Java caller see what the override wrote into lowSig and
			// highSig; inSig is copied back too, so changes to it also reach Java.
			if (inSig != null)
				JNIEnv.CopyArray (inSig, native_inSig);
			if (lowSig != null)
				JNIEnv.CopyArray (lowSig, native_lowSig);
			if (highSig != null)
				JNIEnv.CopyArray (highSig, native_highSig);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java path: copies the three arrays into Java arrays, invokes the Java method,
		/// then copies all three back into the caller's arrays.
		/// </summary>
		[Register ("analyze_hpf", "([FIII[FII[FII)V", "GetAnalyze_hpf_arrayFIIIarrayFIIarrayFIIHandler")]
		public override unsafe void Analyze_hpf (float[] inSig, int inOff, int inLen, int inStep, float[] lowSig, int lowOff, int lowStep, float[] highSig, int highOff, int highStep)
		{
			// Each managed array gets a Java counterpart here, and the Java method reads and
			// writes only these counterparts.
			IntPtr native_inSig = JNIEnv.NewArray (inSig);
			IntPtr native_lowSig = JNIEnv.NewArray (lowSig);
			IntPtr native_highSig = JNIEnv.NewArray (highSig);
			try {
				// Ten slots in the order of ([FIII[FII[FII)V: 0 inSig, 1 to 3 inOff, inLen,
				// inStep, 4 lowSig, 5 and 6 lowOff, lowStep, 7 highSig, 8 and 9 highOff, highStep.
				// Swapping two int slots gives no type error, only wrong values.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (native_inSig);
				__args [1] = new JniArgumentValue (inOff);
				__args [2] = new JniArgumentValue (inLen);
				__args [3] = new JniArgumentValue (inStep);
				__args [4] = new JniArgumentValue (native_lowSig);
				__args [5] = new JniArgumentValue (lowOff);
				__args [6] = new JniArgumentValue (lowStep);
				__args [7] = new JniArgumentValue (native_highSig);
				__args [8] = new JniArgumentValue (highOff);
				__args [9] = new JniArgumentValue (highStep);
				// Virtual invoke, so a Java override of analyze_hpf runs if the object has one.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("analyze_hpf.([FIII[FII[FII)V", this, __args);
			} finally {
				// Inside finally, so results are copied back and local references freed even when
				// the Java call throws; the null checks limit this to arrays that were passed.
				if (inSig != null) {
					JNIEnv.CopyArray (native_inSig, inSig);
					JNIEnv.DeleteLocalRef (native_inSig);
				}
				if (lowSig != null) {
					JNIEnv.CopyArray (native_lowSig, lowSig);
					JNIEnv.DeleteLocalRef (native_lowSig);
				}
				if (highSig != null) {
					JNIEnv.CopyArray (native_highSig, highSig);
					JNIEnv.DeleteLocalRef (native_highSig);
				}
				// Keeps the managed arrays reachable until the copy-back above has finished.
				GC.KeepAlive (inSig);
				GC.KeepAlive (lowSig);
				GC.KeepAlive (highSig);
			}
		}

		/// <summary>
		/// Cached callback for analyze_lpf, shaped like the analyze_hpf one with the same ten
		/// parameters.
		/// </summary>
		static Delegate? cb_analyze_lpf_arrayFIIIarrayFIIarrayFII;
#pragma warning disable 0169
		static Delegate GetAnalyze_lpf_arrayFIIIarrayFIIarrayFIIHandler ()
		{
			if (cb_analyze_lpf_arrayFIIIarrayFIIarrayFII == null)
				cb_analyze_lpf_arrayFIIIarrayFIIarrayFII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, IntPtr, int, int, IntPtr, int, int>) n_Analyze_lpf_arrayFIIIarrayFIIarrayFII);
			return cb_analyze_lpf_arrayFIIIarrayFIIarrayFII;
		}

		/// <summary>
		/// Java-to-managed path for analyze_lpf; it follows the same copy-in, call, copy-out steps
		/// as the hpf callback.
		/// </summary>
		static void n_Analyze_lpf_arrayFIIIarrayFIIarrayFII (IntPtr jnienv, IntPtr native__this, IntPtr native_inSig, int inOff, int inLen, int inStep, IntPtr native_lowSig, int lowOff, int lowStep, IntPtr native_highSig, int highOff, int highStep)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			float[]? inSig = (float[]?) JNIEnv.GetArray (native_inSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			float[]? lowSig = (float[]?) JNIEnv.GetArray (native_lowSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			float[]? highSig = (float[]?) JNIEnv.GetArray (native_highSig, JniHandleOwnership.DoNotTransfer, typeof (float));
			// Runs the managed override, which may write into any of the three managed arrays.
			__this.Analyze_lpf (inSig!, inOff, inLen, inStep, lowSig!, lowOff, lowStep, highSig!, highOff, highStep);
			if (inSig != null)
				JNIEnv.CopyArray (inSig, native_inSig);
			if (lowSig != null)
				JNIEnv.CopyArray (lowSig, native_lowSig);
			if (highSig != null)
				JNIEnv.CopyArray (highSig, native_highSig);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed caller's route to the Java analyze_lpf; outputs reach lowSig and highSig only
		/// through the copy-back in finally.
		/// </summary>
		[Register ("analyze_lpf", "([FIII[FII[FII)V", "GetAnalyze_lpf_arrayFIIIarrayFIIarrayFIIHandler")]
		public override unsafe void Analyze_lpf (float[] inSig, int inOff, int inLen, int inStep, float[] lowSig, int lowOff, int lowStep, float[] highSig, int highOff, int highStep)
		{
			IntPtr native_inSig = JNIEnv.NewArray (inSig);
			IntPtr native_lowSig = JNIEnv.NewArray (lowSig);
			IntPtr native_highSig = JNIEnv.NewArray (highSig);
			try {
				// Same slot order as analyze_hpf, since both methods share the ([FIII[FII[FII)V
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (native_inSig);
				__args [1] = new JniArgumentValue (inOff);
				__args [2] = new JniArgumentValue (inLen);
				__args [3] = new JniArgumentValue (inStep);
				__args [4] = new JniArgumentValue (native_lowSig);
				__args [5] = new JniArgumentValue (lowOff);
				__args [6] = new JniArgumentValue (lowStep);
				__args [7] = new JniArgumentValue (native_highSig);
				__args [8] = new JniArgumentValue (highOff);
				__args [9] = new JniArgumentValue (highStep);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("analyze_lpf.([FIII[FII[FII)V", this, __args);
			} finally {
				// The copy-back and release happen even when the Java method throws.
				if (inSig != null) {
					JNIEnv.CopyArray (native_inSig, inSig);
					JNIEnv.DeleteLocalRef (native_inSig);
				}
				if (lowSig != null) {
					JNIEnv.CopyArray (native_lowSig, lowSig);
					JNIEnv.DeleteLocalRef (native_lowSig);
				}
				if (highSig != null) {
					JNIEnv.CopyArray (native_highSig, highSig);
					JNIEnv.DeleteLocalRef (native_highSig);
				}
				// Prevents collection of the managed arrays before the finally block is done with
				// them.
				GC.KeepAlive (inSig);
				GC.KeepAlive (lowSig);
				GC.KeepAlive (highSig);
			}
		}

		/// <summary>
		/// Cached callback for getHPSynthesisFilter, built on first request.
		/// </summary>
		static Delegate? cb_getHPSynthesisFilter;
#pragma warning disable 0169
		static Delegate GetGetHPSynthesisFilterHandler ()
		{
			if (cb_getHPSynthesisFilter == null)
				cb_getHPSynthesisFilter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHPSynthesisFilter);
			return cb_getHPSynthesisFilter;
		}

		/// <summary>
		/// Builds a new Java array from the managed override's result and returns it to Java.
		/// </summary>
		static IntPtr n_GetHPSynthesisFilter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetHPSynthesisFilter ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java method's float array as a managed float[].
		/// </summary>
		[Register ("getHPSynthesisFilter", "()[F", "GetGetHPSynthesisFilterHandler")]
		public override unsafe float[] GetHPSynthesisFilter ()
		{
			// TransferLocalRef hands the returned local reference to GetArray, which then owns it;
			// the cast expects a float array back.
			return (float[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHPSynthesisFilter.()[F", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		/// <summary>
		/// Cached callback for getLPSynthesisFilter.
		/// </summary>
		static Delegate? cb_getLPSynthesisFilter;
#pragma warning disable 0169
		static Delegate GetGetLPSynthesisFilterHandler ()
		{
			if (cb_getLPSynthesisFilter == null)
				cb_getLPSynthesisFilter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLPSynthesisFilter);
			return cb_getLPSynthesisFilter;
		}

		/// <summary>
		/// Java entry that returns a managed override's low-pass array as a new Java array.
		/// </summary>
		static IntPtr n_GetLPSynthesisFilter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetLPSynthesisFilter ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Same conversion as GetHPSynthesisFilter, applied to getLPSynthesisFilter.
		/// </summary>
		[Register ("getLPSynthesisFilter", "()[F", "GetGetLPSynthesisFilterHandler")]
		public override unsafe float[] GetLPSynthesisFilter ()
		{
			return (float[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLPSynthesisFilter.()[F", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		/// <summary>
		/// Cached callback for isSameAsFullWT; its Func type takes the three int parameters and
		/// returns bool.
		/// </summary>
		static Delegate? cb_isSameAsFullWT_III;
#pragma warning disable 0169
		static Delegate GetIsSameAsFullWT_IIIHandler ()
		{
			if (cb_isSameAsFullWT_III == null)
				cb_isSameAsFullWT_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, bool>) n_IsSameAsFullWT_III);
			return cb_isSameAsFullWT_III;
		}

		/// <summary>
		/// Passes the three ints from Java to the managed override unchanged and returns its
		/// answer.
		/// </summary>
		static bool n_IsSameAsFullWT_III (IntPtr jnienv, IntPtr native__this, int tailOvrlp, int headOvrlp, int inLen)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterFloatLift9x7> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSameAsFullWT (tailOvrlp, headOvrlp, inLen);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the three ints to the Java isSameAsFullWT and returns its Boolean result.
		/// </summary>
		[Register ("isSameAsFullWT", "(III)Z", "GetIsSameAsFullWT_IIIHandler")]
		public override unsafe bool IsSameAsFullWT (int tailOvrlp, int headOvrlp, int inLen)
		{
			const string __id = "isSameAsFullWT.(III)Z";
			// Three slots in the order of (III)Z: tailOvrlp, headOvrlp, inLen.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (tailOvrlp);
			__args [1] = new JniArgumentValue (headOvrlp);
			__args [2] = new JniArgumentValue (inLen);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Single member table for this Java class, keyed by its JNI name and the managed type;
		/// every invoke above and class_ref go through it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterFloatLift9x7", typeof (AnWTFilterFloatLift9x7));

		/// <summary>
		/// Overridden so the base class's call machinery uses this class's table rather than its
		/// parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle of this binding to the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type tied to this binding, the counterpart of ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
