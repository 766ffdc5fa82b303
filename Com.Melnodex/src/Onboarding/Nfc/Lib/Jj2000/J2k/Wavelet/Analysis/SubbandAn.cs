/*
 * Makes a Java subband object usable from .NET through JNI: its two filters, its four child
 * subbands and two float values are Java fields, read or written over JNI on every property access
 * rather than stored in .NET. The getters for HH, HL, LH, LL, Parent and the two wavelet filters,
 * and the protected Split method, call the matching Java methods. Each of these methods is paired
 * with a static callback, so when Java calls that method on an object whose .NET type is a
 * subclass, the call is routed back into the .NET override. Every field ID, method ID and
 * constructor goes through the shared _members table, keyed by JNI names and signatures that must
 * match the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn", DoNotGenerateAcw=true)]
	public class SubbandAn : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband {

		/// <summary>
		/// The getter reads the Java hFilter field and the setter writes it directly, so a value
		/// set here is seen at once by Java code that uses that field, and no copy is kept on the
		/// .NET side.
		/// </summary>
		[global::Android.Runtime.Register ("hFilter")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilter HFilter {
			get {
				const string __id = "hFilter.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilter;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference from the field read to the wrapper
				// lookup, which then owns its release; the trailing ! only suppresses the nullable
				// warning and does not stop a null field from coming back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilter> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "hFilter.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilter;";
				// A local JNI reference is made for the value, stored in the field, and deleted in
				// finally; once stored, the Java field itself keeps the object referenced.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is a primitive float field, passed by value, so no JNI reference is created or
		/// freed and the finally block has nothing to do; F in the ID is the JNI code for float.
		/// </summary>
		[global::Android.Runtime.Register ("l2Norm")]
		public float L2Norm {
			get {
				const string __id = "l2Norm.F";
				return _members.InstanceFields.GetSingleValue (__id, this);
			}
			set {
				const string __id = "l2Norm.F";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Follows the same by-value float pattern as L2Norm, keyed by the ID stepWMSE.F.
		/// </summary>
		[global::Android.Runtime.Register ("stepWMSE")]
		public float StepWMSE {
			get {
				const string __id = "stepWMSE.F";
				return _members.InstanceFields.GetSingleValue (__id, this);
			}
			set {
				const string __id = "stepWMSE.F";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// The four subb_ properties follow the hFilter pattern but are typed SubbandAn; they read
		/// the Java fields directly, whereas HH, HL, LH and LL below call Java getter methods,
		/// which a subclass may override to answer differently.
		/// </summary>
		[global::Android.Runtime.Register ("subb_HH")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn SubbHH {
			get {
				const string __id = "subb_HH.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "subb_HH.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("subb_HL")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn SubbHL {
			get {
				const string __id = "subb_HL.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "subb_HL.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("subb_LH")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn SubbLH {
			get {
				const string __id = "subb_LH.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "subb_LH.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("subb_LL")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn SubbLL {
			get {
				const string __id = "subb_LL.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "subb_LL.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as HFilter for the vFilter field.
		/// </summary>
		[global::Android.Runtime.Register ("vFilter")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilter VFilter {
			get {
				const string __id = "vFilter.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilter;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilter> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "vFilter.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilter;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Returns the raw JNI handle of the Java class held by _members, for code that needs the
		/// class reference itself.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared table, so base-class code resolves fields and methods against this
		/// Java class rather than against the parent binding.
		/// </summary>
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

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object; transfer says whether
		/// the wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected SubbandAn (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds this type to its Java class by JNI name; every field, method and constructor
		/// lookup in this class is resolved through it, so the name must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn", typeof (SubbandAn));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SubbandAn () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this peer was built for an already existing Java object, so
			// the constructor returns without creating another one.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed so a .NET subclass gets an instance of its own Java class; the
			// handle is set before FinishCreateInstance so callbacks from the Java constructor can
			// reach this object.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The argument slots must follow the JNI signature order: five ints (w, h, ulcx, ulcy,
		/// lvls), then the horizontal and the vertical filter arrays, both typed as WaveletFilter
		/// arrays on the Java side.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(IIIII[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)V", "")]
		public unsafe SubbandAn (int w, int h, int ulcx, int ulcy, int lvls, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter[]? hfilters, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter[]? vfilters) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each managed filter array is copied into a new Java array before the constructor
			// runs; both copies exist before the try block, so finally can release them.
			IntPtr native_hfilters = JNIEnv.NewArray (hfilters);
			IntPtr native_vfilters = JNIEnv.NewArray (vfilters);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (w);
				__args [1] = new JniArgumentValue (h);
				__args [2] = new JniArgumentValue (ulcx);
				__args [3] = new JniArgumentValue (ulcy);
				__args [4] = new JniArgumentValue (lvls);
				__args [5] = new JniArgumentValue (native_hfilters);
				__args [6] = new JniArgumentValue (native_vfilters);
				global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("(IIIII[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)V", GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIIII[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)V", this, __args);
			} finally {
				// After the Java constructor returns, each Java array is copied back into its
				// managed array, so any elements Java replaced appear in the caller's array, and
				// the local reference is then deleted; a null array skips both steps.
				if (hfilters != null) {
					JNIEnv.CopyArray (native_hfilters, hfilters);
					JNIEnv.DeleteLocalRef (native_hfilters);
				}
				if (vfilters != null) {
					JNIEnv.CopyArray (native_vfilters, vfilters);
					JNIEnv.DeleteLocalRef (native_vfilters);
				}
				// Keeps both managed arrays reachable until the Java constructor and the copy-back
				// have finished.
				GC.KeepAlive (hfilters);
				GC.KeepAlive (vfilters);
			}
		}

		/// <summary>
		/// Holds the delegate for the Java-to-.NET path of getHH; it is created on the first
		/// request and reused afterwards.
		/// </summary>
		static Delegate? cb_getHH;
#pragma warning disable CS0169
		/// <summary>
		/// The Register attribute on HH names this method, and the runtime calls it when it
		/// registers native methods for a .NET subclass.
		/// </summary>
		static Delegate GetGetHHHandler ()
		{
			if (cb_getHH == null)
				cb_getHH = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHH);
			return cb_getHH;
		}
#pragma warning restore CS0169

		/// <summary>
		/// Runs when Java calls getHH on an object that has a .NET peer. It looks up the peer
		/// without taking over the incoming reference (DoNotTransfer), reads HH so that any
		/// override runs, and hands Java a new local reference to the result.
		/// </summary>
		static IntPtr n_GetHH (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.HH);
		}

		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? HH {
			[global::Android.Runtime.Register ("getHH", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetHHHandler")]
			get {
				const string __id = "getHH.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
				// Calls Java getHH with no arguments; the property is nullable, so a null Java
				// result comes back as null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getHL;
#pragma warning disable CS0169
		static Delegate GetGetHLHandler ()
		{
			if (cb_getHL == null)
				cb_getHL = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHL);
			return cb_getHL;
		}
#pragma warning restore CS0169

		/// <summary>
		/// Follows the same callback path as n_GetHH, but reads HL.
		/// </summary>
		static IntPtr n_GetHL (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.HL);
		}

		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? HL {
			[global::Android.Runtime.Register ("getHL", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetHLHandler")]
			get {
				const string __id = "getHL.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
				// Calls Java getHL, in the same way as HH.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getHorWFilter;
#pragma warning disable CS0169
		static Delegate GetGetHorWFilterHandler ()
		{
			if (cb_getHorWFilter == null)
				cb_getHorWFilter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHorWFilter);
			return cb_getHorWFilter;
		}
#pragma warning restore CS0169

		static IntPtr n_GetHorWFilter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads HorWFilter on the peer, which may be a subclass override, and returns it to
			// Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.HorWFilter);
		}

		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter HorWFilter {
			[global::Android.Runtime.Register ("getHorWFilter", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;", "GetGetHorWFilterHandler")]
			get {
				const string __id = "getHorWFilter.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Unlike the subband getters, the wrapper is requested as the IWaveletFilter
				// interface type and the result is declared non-nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getLH;
#pragma warning disable CS0169
		static Delegate GetGetLHHandler ()
		{
			if (cb_getLH == null)
				cb_getLH = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLH);
			return cb_getLH;
		}
#pragma warning restore CS0169

		static IntPtr n_GetLH (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Follows the same callback path as n_GetHH, but reads LH.
			return JNIEnv.ToLocalJniHandle (__this.LH);
		}

		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? LH {
			[global::Android.Runtime.Register ("getLH", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetLHHandler")]
			get {
				const string __id = "getLH.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getLL;
#pragma warning disable CS0169
		static Delegate GetGetLLHandler ()
		{
			if (cb_getLL == null)
				cb_getLL = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLL);
			return cb_getLL;
		}
#pragma warning restore CS0169

		static IntPtr n_GetLL (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Follows the same callback path as n_GetHH, but reads LL.
			return JNIEnv.ToLocalJniHandle (__this.LL);
		}

		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? LL {
			[global::Android.Runtime.Register ("getLL", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetLLHandler")]
			get {
				const string __id = "getLL.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getParent;
#pragma warning disable CS0169
		static Delegate GetGetParentHandler ()
		{
			if (cb_getParent == null)
				cb_getParent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParent);
			return cb_getParent;
		}
#pragma warning restore CS0169

		static IntPtr n_GetParent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Follows the same callback path as n_GetHH, but reads Parent.
			return JNIEnv.ToLocalJniHandle (__this.Parent);
		}

		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? Parent {
			[global::Android.Runtime.Register ("getParent", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetParentHandler")]
			get {
				const string __id = "getParent.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Calls Java getParent; the property is nullable, like the child getters.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getVerWFilter;
#pragma warning disable CS0169
		static Delegate GetGetVerWFilterHandler ()
		{
			if (cb_getVerWFilter == null)
				cb_getVerWFilter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVerWFilter);
			return cb_getVerWFilter;
		}
#pragma warning restore CS0169

		static IntPtr n_GetVerWFilter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.VerWFilter);
		}

		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter VerWFilter {
			[global::Android.Runtime.Register ("getVerWFilter", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;", "GetGetVerWFilterHandler")]
			get {
				const string __id = "getVerWFilter.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;";
				// Calls Java getVerWFilter, the vertical counterpart of getHorWFilter, with the
				// same interface wrapping.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Caches the delegate for the Java-to-.NET path of split, which takes two object arguments
		/// and returns an object, as the _JniMarshal_PPLL_L cast shows.
		/// </summary>
		static Delegate? cb_split_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_;
#pragma warning disable CS0169
		static Delegate GetSplit_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Handler ()
		{
			if (cb_split_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_ == null)
				cb_split_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Split_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_);
			return cb_split_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_;
		}
#pragma warning restore CS0169

		/// <summary>
		/// Both filter references belong to the calling Java frame, so they are wrapped with
		/// DoNotTransfer. The result of Split, which may come from a subclass override, is returned
		/// to Java as a new local reference.
		/// </summary>
		static IntPtr n_Split_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hfilter, IntPtr native_vfilter)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter? hfilter = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (native_hfilter, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter? vfilter = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (native_vfilter, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? __ret = __this.Split (hfilter, vfilter);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		/// <summary>
		/// Split is protected, so only subclasses can call it. Calling it runs the Java split
		/// method, or, when this object's type is a .NET subclass, the Java implementation
		/// non-virtually.
		/// </summary>
		[global::Android.Runtime.Register ("split", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetSplit_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Handler")]
		protected override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? Split (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter? hfilter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter? vfilter)
		{
			const string __id = "split.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each filter is cast to Java.Lang.Object to get its handle, so a filter object
				// that does not derive from Java.Lang.Object throws InvalidCastException here; a
				// null filter is passed to Java as null.
				__args [0] = new JniArgumentValue (hfilter == null ? IntPtr.Zero : ((global::Java.Lang.Object) hfilter).Handle);
				__args [1] = new JniArgumentValue (vfilter == null ? IntPtr.Zero : ((global::Java.Lang.Object) vfilter).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both filters reachable so their handles stay valid for the whole Java
				// call.
				GC.KeepAlive (hfilter);
				GC.KeepAlive (vfilter);
			}
		}

	}
}
