/*
 * Wraps a Java class so C# can call it. Each managed member packs its arguments into
 * JniArgumentValue slots and invokes the Java method, keyed by a "name.signature" string, through
 * the shared _members table, then converts the JNI result back into a managed value. The four
 * virtual members (IsReversible, GetCompData, GetFixedPoint, GetInternCompData) are each paired
 * with a cached delegate and a static n_ callback. Java uses these to reach a C# override when the
 * object is a managed subclass. The two statics call Java directly. The class implements
 * IBlkImgDataSrc and IImgData, so an instance can serve as another stage's block source.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Forwcomptransf {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.forwcomptransf']/class[@name='ForwCompTransf']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/forwcomptransf/ForwCompTransf", DoNotGenerateAcw=true)]
	public class ForwCompTransf : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData {

		/// <summary>
		/// Mirrors the Java field FORW_ICT. None (0), ForwRct (1) and ForwIct (2) are distinct
		/// values, so a plain == comparison identifies which one a Java int returned.
		/// </summary>
		[Register ("FORW_ICT")]
		public const int ForwIct = (int) 2;

		[Register ("FORW_RCT")]
		public const int ForwRct = (int) 1;

		[Register ("NONE")]
		public const int None = (int) 0;

		/// <summary>
		/// A char constant mirrored from the Java field OPT_PREFIX. As a const, it is copied into
		/// callers at compile time.
		/// </summary>
		[Register ("OPT_PREFIX")]
		public const char OptPrefix = 'M';

		/// <summary>
		/// Returns the JNI class handle that _members resolved from the Java class name. This lets
		/// other code in the assembly refer to the Java class without looking it up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands this class's own member table to the Java.Lang.Object base. The base-class
		/// invocation helpers then resolve method IDs against this Java class rather than a
		/// parent's. It is hidden from the debugger and the editor because it is plumbing, not API.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand " + nameof (JniPeerMembers) + ".")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class handle to the base. Paired with ThresholdType below,
		/// it gives the runtime the reference type it compares against when it handles calls on
		/// this object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand " + nameof (JniPeerMembers) + ".")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand " + nameof (ThresholdType) + ".")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The runtime uses this
		/// when a Java reference of this class reaches managed code. The transfer argument says
		/// whether this wrapper takes over the passed JNI reference or leaves it with the caller.
		/// </summary>
		protected ForwCompTransf (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.forwcomptransf']/class[@name='ForwCompTransf']/constructor[@name='ForwCompTransf' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.encoder.EncoderSpecs']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;)V", "")]
		public unsafe ForwCompTransf (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? imgSrc, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Encoder.EncoderSpecs encSpec) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the peer was already attached, for example when Java itself
			// constructed the object and activated this managed instance. Returning here avoids
			// creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;


			try {
				// Two slots, one per Java constructor parameter. A null imgSrc or encSpec is
				// passed as a zero handle, which Java sees as null. The casts require both objects
				// to be Java.Lang.Object instances; a plain C# implementation of IBlkImgDataSrc
				// would throw InvalidCastException here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((imgSrc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imgSrc).Handle);
				__args [1] = new JniArgumentValue (encSpec == null ? IntPtr.Zero : ((global::Java.Lang.Object) encSpec).Handle);

				// Passing this.GetType() means that, for a managed subclass, the subclass's Java
				// class is instantiated, so Java-side calls reach the overrides. SetHandle must
				// run before FinishCreateInstance runs the Java constructor. Otherwise, any
				// callback into managed code during that constructor could not find this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;)V", this, __args);
			} finally {
				// Keeps both arguments reachable until the Java call has returned. This stops the
				// collector from releasing their Java objects while __args still holds their raw
				// handles.
				global::System.GC.KeepAlive (imgSrc);
				global::System.GC.KeepAlive (encSpec);
			}
		}

		/// <summary>
		/// Cached delegate for the isReversible callback. It stays null until the runtime asks for
		/// the handler, then is built once and reused on every later request.
		/// </summary>
		static Delegate? cb_isReversible;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on IsReversible. The runtime calls it when registering
		/// native methods for a managed subclass and receives the delegate that Java will invoke.
		/// </summary>
		static Delegate GetIsReversibleHandler ()
		{
			if (cb_isReversible == null)
				cb_isReversible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReversible);
			return cb_isReversible;
		}

		/// <summary>
		/// Entry point when Java calls isReversible on an object with a managed peer. DoNotTransfer
		/// leaves the caller's JNI reference untouched. The property read is virtual, so a C#
		/// override supplies the answer.
		/// </summary>
		static bool n_IsReversible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Forwcomptransf.ForwCompTransf __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Forwcomptransf.ForwCompTransf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.IsReversible;
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.forwcomptransf']/class[@name='ForwCompTransf']/method[@name='isReversible' and count(parameter)=0]"
		public virtual unsafe bool IsReversible {
			// Links the getter to the Java method isReversible with signature ()Z, that is, no
			// arguments and a boolean result. It also names the handler used for overrides.
			[Register ("isReversible", "()Z", "GetIsReversibleHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand " + nameof (JniPeerMembers) + ".")]
			get {
				const string __id = "isReversible.()Z";
				
				// The call goes through Java's virtual dispatch, so a Java subclass override of
				// isReversible is honoured. No arguments are passed, so args is null.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.forwcomptransf']/class[@name='ForwCompTransf']/method[@name='calcMixedBitDepths' and count(parameter)=3 and parameter[1][@type='int[]'] and parameter[2][@type='int'] and parameter[3][@type='int[]']]"
		[Register ("calcMixedBitDepths", "([II[I)[I", "")]
		public static unsafe int[]? CalcMixedBitDepths (int[] ntdepth, int ttype, int[] tdepth)
		{
			// Copies both managed arrays into new Java int arrays, since Java cannot read managed
			// memory directly. These local references must be deleted in the finally block below,
			// or they stay alive.
			IntPtr native_ntdepth = global::Android.Runtime.JNIEnv.NewArray (ntdepth);
			IntPtr native_tdepth = global::Android.Runtime.JNIEnv.NewArray (tdepth);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_ntdepth);
				__args [1] = new JniArgumentValue (ttype);
				__args [2] = new JniArgumentValue (native_tdepth);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("calcMixedBitDepths.([II[I)[I", __args);
				// Builds a new managed int array from the Java result. TransferLocalRef releases
				// the returned local reference after the copy. A null Java result comes back as
				// null.
				return (int[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				// The contents are copied back before the Java array is freed. As a result, any
				// element the Java method wrote into ntdepth is visible in the caller's array
				// afterwards. A null input array skips both the copy and the delete.
				if (ntdepth != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_ntdepth, ntdepth);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ntdepth);
				}
				// Same copy-back and release for tdepth. Writes made by Java to it show up in the
				// caller's array.
				if (tdepth != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_tdepth, tdepth);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tdepth);
				}
				global::System.GC.KeepAlive (ntdepth);
				global::System.GC.KeepAlive (tdepth);
			}
		}

		/// <summary>
		/// Cached delegate for getCompData callbacks. It is created on first request and reused
		/// after that.
		/// </summary>
		static Delegate? cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
#pragma warning disable 0169
		static Delegate GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Called by Java on a managed subclass. It wraps blk without taking its reference, then
		/// calls the virtual GetCompData so an override runs. ToLocalJniHandle gives Java a new
		/// local reference it owns; a null result becomes a zero handle.
		/// </summary>
		static IntPtr n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Forwcomptransf.ForwCompTransf __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Forwcomptransf.ForwCompTransf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk blk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer)!;

			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk __ret = __this.GetCompData (blk, c);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.forwcomptransf']/class[@name='ForwCompTransf']/method[@name='getCompData' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk'] and parameter[2][@type='int']]"
		[Register ("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk blk, int c)
		{
			// A null blk is sent as Java null. The Java method may return the same block it was
			// given or a different one, and either is wrapped into a managed DataBlk.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				const string __id = "getCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it. The `!` only silences the nullability warning: a null Java result
				// still returns null, as the nullable return type allows.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (blk);
			}
		}

		/// <summary>
		/// Cached delegate for getFixedPoint callbacks, built lazily by the handler below.
		/// </summary>
		static Delegate? cb_getFixedPoint_I;
#pragma warning disable 0169
		static Delegate GetGetFixedPoint_IHandler ()
		{
			if (cb_getFixedPoint_I == null)
				cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFixedPoint_I);
			return cb_getFixedPoint_I;
		}

		/// <summary>
		/// Forwards Java's call to the possibly overridden C# GetFixedPoint. The int c passes
		/// through unchanged, and the int result needs no conversion.
		/// </summary>
		static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Forwcomptransf.ForwCompTransf __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Forwcomptransf.ForwCompTransf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetFixedPoint (c);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.forwcomptransf']/class[@name='ForwCompTransf']/method[@name='getFixedPoint' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
		public virtual unsafe int GetFixedPoint (int c)
		{
			const string __id = "getFixedPoint.(I)I";

			// Only a primitive int is passed, so there is no object to keep alive and no
			// try/finally is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for getInternCompData callbacks, created on first use.
		/// </summary>
		static Delegate? cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
#pragma warning disable 0169
		static Delegate GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Mirrors the getCompData callback: it wraps blk without ownership, calls the virtual C#
		/// method, and returns a fresh local handle, which is zero for null.
		/// </summary>
		static IntPtr n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Forwcomptransf.ForwCompTransf __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Forwcomptransf.ForwCompTransf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk blk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer)!;

			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk __ret = __this.GetInternCompData (blk, c);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.forwcomptransf']/class[@name='ForwCompTransf']/method[@name='getInternCompData' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk'] and parameter[2][@type='int']]"
		[Register ("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetInternCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk blk, int c)
		{
			// Same marshalling as GetCompData. The call is dispatched virtually in Java, and blk
			// is kept alive until the call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				const string __id = "getInternCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (blk);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.forwcomptransf']/class[@name='ForwCompTransf']/method[@name='getParameterInfo' and count(parameter)=0]"
		[Register ("getParameterInfo", "()[[Ljava/lang/String;", "")]
		public static unsafe string[][] GetParameterInfo ()
		{
			// A static call with no arguments, so args is null.
			const string __id = "getParameterInfo.()[[Ljava/lang/String;";
			
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the Java String[][] into a jagged managed string[][] and releases the
			// returned local reference.
			return (string[][]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string[]));
		}
		
		/// <summary>
		/// The per-class member table that every call above depends on. It resolves this Java class
		/// by name and caches the ID for each "name.signature" key. As a static readonly field, it
		/// is initialised before any member of the class uses it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/forwcomptransf/ForwCompTransf", typeof (ForwCompTransf));
	}
}
