/*
 * Binds two Java wavelet-synthesis classes for managed callers, so that each managed call runs a
 * Java method through JNI and Java can call back into managed overrides. Each type holds a static
 * member table keyed by its Java class name, and each method looks up its Java target by a
 * name-plus-signature string. InvWTAdapterInvoker stands in for Java objects whose managed type is
 * the abstract adapter and forwards its three members to whatever Java implements them. InvWTFull
 * creates its own Java peer in its public constructor. For most methods it pairs an outbound
 * wrapper with a lazily built callback delegate for calls coming back from Java.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis {
	/// <summary>
	/// Instances are created only around an existing Java handle, since the sole constructor takes
	/// one; DoNotGenerateAcw means no Java-side class is emitted for this managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InvWTAdapter", DoNotGenerateAcw=true)]
	internal class InvWTAdapterInvoker : InvWTAdapter {

		/// <summary>
		/// Method IDs are resolved and cached here by the __id strings below, so a mistyped name or
		/// signature surfaces only as a lookup failure at call time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InvWTAdapter", typeof (InvWTAdapterInvoker));

		/// <summary>
		/// The transfer argument decides whether this wrapper takes over the incoming JNI reference
		/// or leaves it to the caller.
		/// </summary>
		public InvWTAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type these members belong to; the runtime compares it with an
			// instance's actual type when deciding how to dispatch.
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("getImplementationType", "(I)I", "GetGetImplementationType_IHandler")]
		public override unsafe int GetImplementationType (int c)
		{
			const string __id = "getImplementationType.(I)I";

			try {
				// One slot per Java parameter; the stack buffer only has to outlive the call on
				// the next line.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (c);
				// The abstract form dispatches on the Java object's real class, because the
				// adapter itself supplies no body to call.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("isReversible", "(II)Z", "GetIsReversible_IIHandler")]
		public override unsafe bool IsReversible (int t, int c)
		{
			const string __id = "isReversible.(II)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (t);
				__args [1] = new JniArgumentValue (c);
				// The Java boolean result of the (II)Z signature comes back as a managed bool,
				// with t in slot 0 and c in slot 1 to match the Java parameter order.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("getNomRangeBits", "(I)I", "GetGetNomRangeBits_IHandler")]
		public override unsafe int GetNomRangeBits (int c)
		{
			const string __id = "getNomRangeBits.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (c);
				// Same one-int-in, one-int-out pattern as GetImplementationType, but resolved
				// under a different method name.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
			}
		}
	}

	/// <summary>
	/// Concrete binding whose public constructor creates the Java object, and whose overridable
	/// methods can be overridden in managed code and still be reached from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InvWTFull", DoNotGenerateAcw=true)]
	public class InvWTFull : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InverseWT {


		/// <summary>
		/// Separate from the invoker's table because it is keyed by a different Java class name;
		/// sharing one would resolve methods on the wrong class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InvWTFull", typeof (InvWTFull));

		/// <summary>
		/// Hides the base class's class_ref so code inside this assembly gets this class's JNI
		/// class handle instead of the base's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// JNI class handle of this binding, exposed for the runtime's dispatch checks
			// alongside ThresholdType.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an already existing Java object, so no new Java instance is
		/// created.
		/// </summary>
		protected InvWTFull (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/CBlkWTDataSrcDec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)V", "")]
		public unsafe InvWTFull (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.ICBlkWTDataSrcDec? src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs? decSpec) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/CBlkWTDataSrcDec;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;)V";

			// A handle already set here means a Java peer exists, for example because a subclass
			// or the runtime created it first; creating another would orphan one of them.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument is passed to Java as a null reference rather than
				// throwing.
				__args [0] = new JniArgumentValue (src == null ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue (decSpec == null ? IntPtr.Zero : ((global::Java.Lang.Object) decSpec).Handle);
				// Starting creation with the runtime type lets a managed subclass be instantiated
				// through its own Java counterpart instead of the base class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle must be bound before construction finishes so Java callbacks fired
				// during the constructor can find this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the argument wrappers, and so their JNI handles, alive until the Java
				// constructor has returned.
				GC.KeepAlive (src);
				GC.KeepAlive (decSpec);
			}
		}

		/// <summary>
		/// Cached so the marshalling delegate is built once per process and not on every
		/// registration lookup.
		/// </summary>
		static Delegate? cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
#pragma warning disable 0169
		static Delegate GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			// Built on first request; a race would at worst build two equal delegates, and the
			// later assignment wins.
			if (cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Entry point for calls from Java: it finds the managed wrapper for the Java receiver and
		/// argument, then runs the possibly overridden managed GetCompData.
		/// </summary>
		static IntPtr n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTFull __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTFull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is handed back as a new local reference, which Java then owns for
			// the rest of the native call.
			return JNIEnv.ToLocalJniHandle (__this.GetCompData (blk, c));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			const string __id = "getCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (blk == null ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				// Virtual invocation lets a Java subclass's override run when the object is one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef makes the returned wrapper own the local reference; the as-cast
				// yields null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk;
			} finally {
				GC.KeepAlive (blk);
			}
		}

		static Delegate? cb_getFixedPoint_I;
#pragma warning disable 0169
		static Delegate GetGetFixedPoint_IHandler ()
		{
			if (cb_getFixedPoint_I == null)
				cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFixedPoint_I);
			return cb_getFixedPoint_I;
		}

		/// <summary>
		/// Java-to-managed bridge for getFixedPoint; the int argument and result pass through
		/// unchanged.
		/// </summary>
		static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTFull __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTFull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetFixedPoint (c);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
		public override unsafe int GetFixedPoint (int c)
		{
			const string __id = "getFixedPoint.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (c);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_getImplementationType_I;
#pragma warning disable 0169
		static Delegate GetGetImplementationType_IHandler ()
		{
			if (cb_getImplementationType_I == null)
				cb_getImplementationType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetImplementationType_I);
			return cb_getImplementationType_I;
		}

		/// <summary>
		/// Callback used when Java asks this object for its implementation type, so a managed
		/// override answers instead of Java.
		/// </summary>
		static int n_GetImplementationType_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTFull __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTFull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetImplementationType (c);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getImplementationType", "(I)I", "GetGetImplementationType_IHandler")]
		public override unsafe int GetImplementationType (int c)
		{
			const string __id = "getImplementationType.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (c);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The empty connector registers no Java-to-managed callback for this method, and sealed
		/// stops managed subclasses from overriding it.
		/// </summary>
		[global::Android.Runtime.Register ("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		public sealed override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetInternCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			const string __id = "getInternCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (blk == null ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				// Nonvirtual invocation always runs this Java class's own getInternCompData,
				// whatever the runtime subclass.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk;
			} finally {
				GC.KeepAlive (blk);
			}
		}

		static Delegate? cb_getNomRangeBits_I;
#pragma warning disable 0169
		static Delegate GetGetNomRangeBits_IHandler ()
		{
			if (cb_getNomRangeBits_I == null)
				cb_getNomRangeBits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetNomRangeBits_I);
			return cb_getNomRangeBits_I;
		}

		/// <summary>
		/// Bridge that lets Java reach a managed GetNomRangeBits override.
		/// </summary>
		static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTFull __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTFull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetNomRangeBits (c);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getNomRangeBits", "(I)I", "GetGetNomRangeBits_IHandler")]
		public override unsafe int GetNomRangeBits (int c)
		{
			const string __id = "getNomRangeBits.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (c);
				// Returns whatever int the Java side computes for c; no range check happens here.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		static Delegate? cb_isReversible_II;
#pragma warning disable 0169
		static Delegate GetIsReversible_IIHandler ()
		{
			if (cb_isReversible_II == null)
				cb_isReversible_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_IsReversible_II);
			return cb_isReversible_II;
		}

		/// <summary>
		/// Receives t and c in Java parameter order and forwards them in that same order.
		/// </summary>
		static bool n_IsReversible_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTFull __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.InvWTFull> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsReversible (t, c);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("isReversible", "(II)Z", "GetIsReversible_IIHandler")]
		public override unsafe bool IsReversible (int t, int c)
		{
			const string __id = "isReversible.(II)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (t);
				__args [1] = new JniArgumentValue (c);
				// Same argument layout as the invoker's IsReversible, but dispatched as an
				// ordinary virtual call because this class has a concrete Java body.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
