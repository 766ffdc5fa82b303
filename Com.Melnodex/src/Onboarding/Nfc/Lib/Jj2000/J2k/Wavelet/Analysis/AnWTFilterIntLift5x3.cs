/*
 * Exposes a Java wavelet-analysis filter object to managed code, with every member forwarding over
 * JNI to the Java method named in its Register attribute. Calls from C# go through the shared
 * _members table, which looks up each Java method by its "name.signature" id and dispatches it
 * virtually. Calls from Java into a managed subclass come in the other way: the runtime asks the
 * Get...Handler method named in each Register attribute for a cached delegate, which wraps a
 * static n_ method that finds the managed peer and calls the property or method. The two
 * array-filtering methods copy their int arrays across the boundary both ways, so writes made on
 * one side reach the caller's arrays on the other. An instance must have a live Java handle before
 * any member is used; the public constructor creates one, and the protected one adopts an existing
 * one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']"
	[global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterIntLift5x3", DoNotGenerateAcw=true)]
	public class AnWTFilterIntLift5x3 : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterInt {
		/// <summary>
		/// The single lookup table for this class, keyed by the Java class name; every call below
		/// resolves its method id and class handle through it, so the name must match the Java
		/// class exactly or lookups fail at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterIntLift5x3", typeof (AnWTFilterIntLift5x3));

		/// <summary>
		/// Hides the base class's class_ref, so code that asks this type for its Java class gets
		/// this class's handle and not the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's member table in place of the base one, so virtual calls
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle the binding runtime compares against when it decides how to
		/// dispatch calls for this type and for managed subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass; both come from the same _members entry, so
		/// they always name the same class pair.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the runtime uses it when GetObject needs a
		/// managed peer for a Java reference, and transfer says whether this wrapper takes over
		/// that reference.
		/// </summary>
		protected AnWTFilterIntLift5x3 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/constructor[@name='AnWTFilterIntLift5x3' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AnWTFilterIntLift5x3 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A subclass or activation path may already have bound a Java object through the base
			// call; creating a second one here would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			// JNI descriptor of the Java no-argument constructor.
			const string __id = "()V";

			// Passing GetType() rather than this class lets a managed subclass get a Java object
			// of its own registered class.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be set before FinishCreateInstance, which runs the Java constructor
			// on this object; TransferLocalRef makes the wrapper own the local reference.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate cached on first request so the wrapper around n_GetAnHighNegSupport is built
		/// once per process and reused for every Java-to-managed call.
		/// </summary>
		static Delegate? cb_getAnHighNegSupport;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the Register attribute below, not called directly, which is why
		/// the unused-member warning is switched off around it.
		/// </summary>
		static Delegate GetGetAnHighNegSupportHandler ()
		{
			// Lazy and unsynchronized: two threads could each build a delegate, but they wrap the
			// same method, so whichever is stored behaves the same.
			if (cb_getAnHighNegSupport == null)
				cb_getAnHighNegSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAnHighNegSupport);
			return cb_getAnHighNegSupport;
		}

		/// <summary>
		/// Entry point Java calls when a managed subclass overrides this getter; jnienv and
		/// native__this are the raw JNI environment and receiver.
		/// </summary>
		static int n_GetAnHighNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the caller's reference untouched; the result is assumed
			// non-null, since the receiver is a live object of this class.
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AnHighNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read is a fresh JNI call; no value is cached on the managed side, so the Java
		/// object's current answer is always returned.
		/// </summary>
		public override unsafe int AnHighNegSupport {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getAnHighNegSupport' and count(parameter)=0]"
			[Register ("getAnHighNegSupport", "()I", "GetGetAnHighNegSupportHandler")]
			get {
				// Key for the method lookup: Java name, a dot, then the descriptor; "()I" means no
				// arguments and an int result.
				const string __id = "getAnHighNegSupport.()I";
				try {
					// Virtual dispatch, so a Java subclass override runs and not only this class's
					// own body.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy cache as cb_getAnHighNegSupport, for the positive high-pass support getter.
		/// </summary>
		static Delegate? cb_getAnHighPosSupport;
#pragma warning disable 0169
		static Delegate GetGetAnHighPosSupportHandler ()
		{
			if (cb_getAnHighPosSupport == null)
				cb_getAnHighPosSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAnHighPosSupport);
			return cb_getAnHighPosSupport;
		}

		/// <summary>
		/// Routes Java's call back into the managed AnHighPosSupport, which for this class itself
		/// leads straight back to Java.
		/// </summary>
		static int n_GetAnHighPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AnHighPosSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the same pattern as AnHighNegSupport: one virtual int call with no arguments.
		/// </summary>
		public override unsafe int AnHighPosSupport {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getAnHighPosSupport' and count(parameter)=0]"
			[Register ("getAnHighPosSupport", "()I", "GetGetAnHighPosSupportHandler")]
			get {
				const string __id = "getAnHighPosSupport.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the low-pass negative support callback.
		/// </summary>
		static Delegate? cb_getAnLowNegSupport;
#pragma warning disable 0169
		static Delegate GetGetAnLowNegSupportHandler ()
		{
			if (cb_getAnLowNegSupport == null)
				cb_getAnLowNegSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAnLowNegSupport);
			return cb_getAnLowNegSupport;
		}

		static int n_GetAnLowNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AnLowNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java getter's int unchanged; any range or sign rules are kept by the Java
		/// side.
		/// </summary>
		public override unsafe int AnLowNegSupport {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getAnLowNegSupport' and count(parameter)=0]"
			[Register ("getAnLowNegSupport", "()I", "GetGetAnLowNegSupportHandler")]
			get {
				const string __id = "getAnLowNegSupport.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the low-pass positive support callback.
		/// </summary>
		static Delegate? cb_getAnLowPosSupport;
#pragma warning disable 0169
		static Delegate GetGetAnLowPosSupportHandler ()
		{
			if (cb_getAnLowPosSupport == null)
				cb_getAnLowPosSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAnLowPosSupport);
			return cb_getAnLowPosSupport;
		}

		static int n_GetAnLowPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AnLowPosSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Fourth of the analysis support getters, differing from the others only in the method id.
		/// </summary>
		public override unsafe int AnLowPosSupport {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getAnLowPosSupport' and count(parameter)=0]"
			[Register ("getAnLowPosSupport", "()I", "GetGetAnLowPosSupportHandler")]
			get {
				const string __id = "getAnLowPosSupport.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the filter type callback.
		/// </summary>
		static Delegate? cb_getFilterType;
#pragma warning disable 0169
		static Delegate GetGetFilterTypeHandler ()
		{
			if (cb_getFilterType == null)
				cb_getFilterType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFilterType);
			return cb_getFilterType;
		}

		static int n_GetFilterType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FilterType;
		}
#pragma warning restore 0169

		/// <summary>
		/// The int comes straight from Java; what each code means is set by that side, not here.
		/// </summary>
		public override unsafe int FilterType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getFilterType' and count(parameter)=0]"
			[Register ("getFilterType", "()I", "GetGetFilterTypeHandler")]
			get {
				const string __id = "getFilterType.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the implementation type callback.
		/// </summary>
		static Delegate? cb_getImplType;
#pragma warning disable 0169
		static Delegate GetGetImplTypeHandler ()
		{
			if (cb_getImplType == null)
				cb_getImplType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImplType);
			return cb_getImplType;
		}

		static int n_GetImplType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ImplType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read through JNI on each access, like the other int getters.
		/// </summary>
		public override unsafe int ImplType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getImplType' and count(parameter)=0]"
			[Register ("getImplType", "()I", "GetGetImplTypeHandler")]
			get {
				const string __id = "getImplType.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds a delegate of the Z form, the JNI code for a boolean result, unlike the int
		/// getters around it.
		/// </summary>
		static Delegate? cb_isReversible;
#pragma warning disable 0169
		static Delegate GetIsReversibleHandler ()
		{
			if (cb_isReversible == null)
				cb_isReversible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReversible);
			return cb_isReversible;
		}

		/// <summary>
		/// Returns a managed bool, which the marshaling delegate turns into a JNI boolean for the
		/// Java caller.
		/// </summary>
		static bool n_IsReversible (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsReversible;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean getter; "()Z" is the descriptor for no arguments and a boolean result.
		/// </summary>
		public override unsafe bool IsReversible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='isReversible' and count(parameter)=0]"
			[Register ("isReversible", "()Z", "GetIsReversibleHandler")]
			get {
				const string __id = "isReversible.()Z";
				try {
					// Uses the boolean variant of the virtual call so the result arrives already
					// converted.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the synthesis high-pass negative support callback.
		/// </summary>
		static Delegate? cb_getSynHighNegSupport;
#pragma warning disable 0169
		static Delegate GetGetSynHighNegSupportHandler ()
		{
			if (cb_getSynHighNegSupport == null)
				cb_getSynHighNegSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSynHighNegSupport);
			return cb_getSynHighNegSupport;
		}

		static int n_GetSynHighNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SynHighNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Synthesis-side counterpart of AnHighNegSupport, read through the same kind of virtual
		/// int call.
		/// </summary>
		public override unsafe int SynHighNegSupport {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getSynHighNegSupport' and count(parameter)=0]"
			[Register ("getSynHighNegSupport", "()I", "GetGetSynHighNegSupportHandler")]
			get {
				const string __id = "getSynHighNegSupport.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the synthesis high-pass positive support callback.
		/// </summary>
		static Delegate? cb_getSynHighPosSupport;
#pragma warning disable 0169
		static Delegate GetGetSynHighPosSupportHandler ()
		{
			if (cb_getSynHighPosSupport == null)
				cb_getSynHighPosSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSynHighPosSupport);
			return cb_getSynHighPosSupport;
		}

		static int n_GetSynHighPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SynHighPosSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java's getSynHighPosSupport and returns its int.
		/// </summary>
		public override unsafe int SynHighPosSupport {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getSynHighPosSupport' and count(parameter)=0]"
			[Register ("getSynHighPosSupport", "()I", "GetGetSynHighPosSupportHandler")]
			get {
				const string __id = "getSynHighPosSupport.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the synthesis low-pass negative support callback.
		/// </summary>
		static Delegate? cb_getSynLowNegSupport;
#pragma warning disable 0169
		static Delegate GetGetSynLowNegSupportHandler ()
		{
			if (cb_getSynLowNegSupport == null)
				cb_getSynLowNegSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSynLowNegSupport);
			return cb_getSynLowNegSupport;
		}

		static int n_GetSynLowNegSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SynLowNegSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java's getSynLowNegSupport and returns its int.
		/// </summary>
		public override unsafe int SynLowNegSupport {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getSynLowNegSupport' and count(parameter)=0]"
			[Register ("getSynLowNegSupport", "()I", "GetGetSynLowNegSupportHandler")]
			get {
				const string __id = "getSynLowNegSupport.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the synthesis low-pass positive support callback.
		/// </summary>
		static Delegate? cb_getSynLowPosSupport;
#pragma warning disable 0169
		static Delegate GetGetSynLowPosSupportHandler ()
		{
			if (cb_getSynLowPosSupport == null)
				cb_getSynLowPosSupport = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSynLowPosSupport);
			return cb_getSynLowPosSupport;
		}

		static int n_GetSynLowPosSupport (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SynLowPosSupport;
		}
#pragma warning restore 0169

		/// <summary>
		/// Last of the eight support getters, all of which share one call shape.
		/// </summary>
		public override unsafe int SynLowPosSupport {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getSynLowPosSupport' and count(parameter)=0]"
			[Register ("getSynLowPosSupport", "()I", "GetGetSynLowPosSupportHandler")]
			get {
				const string __id = "getSynLowPosSupport.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// The delegate type name spells the JNI shape: env, this, then an array, three ints, an
		/// array, two ints, an array, two ints, and a void return.
		/// </summary>
		static Delegate? cb_analyze_hpf_arrayIIIIarrayIIIarrayIII;
#pragma warning disable 0169
		static Delegate GetAnalyze_hpf_arrayIIIIarrayIIIarrayIIIHandler ()
		{
			if (cb_analyze_hpf_arrayIIIIarrayIIIarrayIII == null)
				cb_analyze_hpf_arrayIIIIarrayIIIarrayIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIILIILII_V) n_Analyze_hpf_arrayIIIIarrayIIIarrayIII);
			return cb_analyze_hpf_arrayIIIIarrayIIIarrayIII;
		}

		/// <summary>
		/// Java arrays arrive as raw references; each is copied into a managed array before the
		/// managed override runs.
		/// </summary>
		static void n_Analyze_hpf_arrayIIIIarrayIIIarrayIII (IntPtr jnienv, IntPtr native__this, IntPtr native_inSig, int inOff, int inLen, int inStep, IntPtr native_lowSig, int lowOff, int lowStep, IntPtr native_highSig, int highOff, int highStep)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray makes a managed copy, so writes the override makes to it reach Java only
			// through the copy-back below.
			int[]? inSig = (int[]?) JNIEnv.GetArray (native_inSig, JniHandleOwnership.DoNotTransfer, typeof (int));
			int[]? lowSig = (int[]?) JNIEnv.GetArray (native_lowSig, JniHandleOwnership.DoNotTransfer, typeof (int));
			int[]? highSig = (int[]?) JNIEnv.GetArray (native_highSig, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The null-forgiving operators pass through whatever GetArray returned; the null
			// checks after the call only guard the copy-back.
			__this.Analyze_hpf (inSig!, inOff, inLen, inStep, lowSig!, lowOff, lowStep, highSig!, highOff, highStep);
			// All three arrays are written back, including inSig, because an override may change
			// any of them and the Java caller expects its own arrays to reflect that.
			if (inSig != null)
				JNIEnv.CopyArray (inSig, native_inSig);
			if (lowSig != null)
				JNIEnv.CopyArray (lowSig, native_lowSig);
			if (highSig != null)
				JNIEnv.CopyArray (highSig, native_highSig);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='analyze_hpf' and count(parameter)=11 and parameter[1][@type='int[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int[]'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int[]'] and parameter[9][@type='int'] and parameter[10][@type='int']]"
		[Register ("analyze_hpf", "([IIII[III[III)V", "GetAnalyze_hpf_arrayIIIIarrayIIIarrayIIIHandler")]
		public override unsafe void Analyze_hpf (int[] inSig, int inOff, int inLen, int inStep, int[] lowSig, int lowOff, int lowStep, int[] highSig, int highOff, int highStep)
		{
			// Descriptor decoded: int[] plus offset, length and step for the input; int[] plus
			// offset and step for each of the low and high outputs; void result.
			const string __id = "analyze_hpf.([IIII[III[III)V";
			// Each managed array is copied into a new Java array; the Java method works on these
			// copies, not on the caller's arrays.
			IntPtr native_inSig = JNIEnv.NewArray (inSig);
			IntPtr native_lowSig = JNIEnv.NewArray (lowSig);
			IntPtr native_highSig = JNIEnv.NewArray (highSig);
			try {
				// Ten slots, one per Java parameter, in declaration order; a slot out of order
				// would send, say, lowOff where Java reads inStep.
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
				// For example, with inOff 0, inLen 8 and inStep 1, Java reads native_inSig[0..7]
				// and fills native_lowSig and native_highSig from their offsets and steps.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs in finally so results are copied back and local references freed even when
				// the Java call throws.
				if (inSig != null) {
					// Copies Java's results over the caller's managed array; without it the
					// filtered outputs in lowSig and highSig would never be seen.
					JNIEnv.CopyArray (native_inSig, inSig);
					// Local references are limited per JNI frame; freeing them here keeps repeated
					// filtering calls in one native frame from exhausting the table.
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

				// Keeps the managed arrays reachable until the copy-back has finished.
				global::System.GC.KeepAlive (inSig);
				global::System.GC.KeepAlive (lowSig);
				global::System.GC.KeepAlive (highSig);
			}
		}

		/// <summary>
		/// Cached delegate for the low-pass analysis callback; its marshaling type has the same
		/// shape as the high-pass one.
		/// </summary>
		static Delegate? cb_analyze_lpf_arrayIIIIarrayIIIarrayIII;
#pragma warning disable 0169
		static Delegate GetAnalyze_lpf_arrayIIIIarrayIIIarrayIIIHandler ()
		{
			if (cb_analyze_lpf_arrayIIIIarrayIIIarrayIII == null)
				cb_analyze_lpf_arrayIIIIarrayIIIarrayIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIILIILII_V) n_Analyze_lpf_arrayIIIIarrayIIIarrayIII);
			return cb_analyze_lpf_arrayIIIIarrayIIIarrayIII;
		}

		/// <summary>
		/// Mirror of the high-pass callback: copy in, run the managed override, copy all three
		/// arrays back.
		/// </summary>
		static void n_Analyze_lpf_arrayIIIIarrayIIIarrayIII (IntPtr jnienv, IntPtr native__this, IntPtr native_inSig, int inOff, int inLen, int inStep, IntPtr native_lowSig, int lowOff, int lowStep, IntPtr native_highSig, int highOff, int highStep)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int[]? inSig = (int[]?) JNIEnv.GetArray (native_inSig, JniHandleOwnership.DoNotTransfer, typeof (int));
			int[]? lowSig = (int[]?) JNIEnv.GetArray (native_lowSig, JniHandleOwnership.DoNotTransfer, typeof (int));
			int[]? highSig = (int[]?) JNIEnv.GetArray (native_highSig, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The argument order must match Analyze_lpf's own parameter order exactly, since the
			// int arguments are not told apart by type.
			__this.Analyze_lpf (inSig!, inOff, inLen, inStep, lowSig!, lowOff, lowStep, highSig!, highOff, highStep);
			// Without these copies Java would see none of the managed override's output.
			if (inSig != null)
				JNIEnv.CopyArray (inSig, native_inSig);
			if (lowSig != null)
				JNIEnv.CopyArray (lowSig, native_lowSig);
			if (highSig != null)
				JNIEnv.CopyArray (highSig, native_highSig);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='analyze_lpf' and count(parameter)=11 and parameter[1][@type='int[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int[]'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int[]'] and parameter[9][@type='int'] and parameter[10][@type='int']]"
		[Register ("analyze_lpf", "([IIII[III[III)V", "GetAnalyze_lpf_arrayIIIIarrayIIIarrayIIIHandler")]
		public override unsafe void Analyze_lpf (int[] inSig, int inOff, int inLen, int inStep, int[] lowSig, int lowOff, int lowStep, int[] highSig, int highOff, int highStep)
		{
			// Same descriptor as Analyze_hpf; only the method name selects which Java method runs.
			const string __id = "analyze_lpf.([IIII[III[III)V";
			// Fresh Java copies of all three arrays, created before the try so the finally can
			// release them.
			IntPtr native_inSig = JNIEnv.NewArray (inSig);
			IntPtr native_lowSig = JNIEnv.NewArray (lowSig);
			IntPtr native_highSig = JNIEnv.NewArray (highSig);
			try {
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
				// Virtual call into the Java low-pass analysis with the ten marshaled arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Same copy-back and release as in Analyze_hpf, done in finally so it happens on
				// both success and failure.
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

				// Holds the arrays alive through the copy-back for the same reason as in
				// Analyze_hpf.
				global::System.GC.KeepAlive (inSig);
				global::System.GC.KeepAlive (lowSig);
				global::System.GC.KeepAlive (highSig);
			}
		}

		/// <summary>
		/// Cached delegate for the high-pass synthesis filter callback; L marks an object result.
		/// </summary>
		static Delegate? cb_getHPSynthesisFilter;
#pragma warning disable 0169
		static Delegate GetGetHPSynthesisFilterHandler ()
		{
			if (cb_getHPSynthesisFilter == null)
				cb_getHPSynthesisFilter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHPSynthesisFilter);
			return cb_getHPSynthesisFilter;
		}

		/// <summary>
		/// Returns a new Java array holding a copy of the managed override's floats; the Java
		/// caller receives it as a local reference.
		/// </summary>
		static IntPtr n_GetHPSynthesisFilter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetHPSynthesisFilter ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getHPSynthesisFilter' and count(parameter)=0]"
		[Register ("getHPSynthesisFilter", "()[F", "GetGetHPSynthesisFilterHandler")]
		public override unsafe float[] GetHPSynthesisFilter ()
		{
			// "()[F" means no arguments and a float array result.
			const string __id = "getHPSynthesisFilter.()[F";
			try {
				// The result is a JNI object reference; its handle is taken next and ownership
				// passes to GetArray.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetArray release the Java reference after copying, so the
				// caller gets a managed float[] copy and changing it leaves Java's array alone.
				return (float[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the low-pass synthesis filter callback.
		/// </summary>
		static Delegate? cb_getLPSynthesisFilter;
#pragma warning disable 0169
		static Delegate GetGetLPSynthesisFilterHandler ()
		{
			if (cb_getLPSynthesisFilter == null)
				cb_getLPSynthesisFilter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLPSynthesisFilter);
			return cb_getLPSynthesisFilter;
		}

		static IntPtr n_GetLPSynthesisFilter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed override's array into a new Java array for the Java caller.
			return JNIEnv.NewArray (__this.GetLPSynthesisFilter ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='getLPSynthesisFilter' and count(parameter)=0]"
		[Register ("getLPSynthesisFilter", "()[F", "GetGetLPSynthesisFilterHandler")]
		public override unsafe float[] GetLPSynthesisFilter ()
		{
			const string __id = "getLPSynthesisFilter.()[F";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same copy-and-release of the returned reference as in GetHPSynthesisFilter.
				return (float[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the three-int, boolean-result callback.
		/// </summary>
		static Delegate? cb_isSameAsFullWT_III;
#pragma warning disable 0169
		static Delegate GetIsSameAsFullWT_IIIHandler ()
		{
			if (cb_isSameAsFullWT_III == null)
				cb_isSameAsFullWT_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_Z) n_IsSameAsFullWT_III);
			return cb_isSameAsFullWT_III;
		}

		/// <summary>
		/// Passes the three ints through unchanged to the managed IsSameAsFullWT.
		/// </summary>
		static bool n_IsSameAsFullWT_III (IntPtr jnienv, IntPtr native__this, int tailOvrlp, int headOvrlp, int inLen)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilterIntLift5x3> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSameAsFullWT (tailOvrlp, headOvrlp, inLen);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.analysis']/class[@name='AnWTFilterIntLift5x3']/method[@name='isSameAsFullWT' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("isSameAsFullWT", "(III)Z", "GetIsSameAsFullWT_IIIHandler")]
		public override unsafe bool IsSameAsFullWT (int tailOvrlp, int headOvrlp, int inLen)
		{
			// Descriptor: three ints in, boolean out.
			const string __id = "isSameAsFullWT.(III)Z";
			try {
				// Slot order is tailOvrlp, headOvrlp, inLen, matching the Java parameter order;
				// all three are ints, so a swap would not be caught at compile time.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (tailOvrlp);
				__args [1] = new JniArgumentValue (headOvrlp);
				__args [2] = new JniArgumentValue (inLen);
				// Answer comes straight from the Java method; this wrapper adds no checks on the
				// overlap or length values.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

	}
}
