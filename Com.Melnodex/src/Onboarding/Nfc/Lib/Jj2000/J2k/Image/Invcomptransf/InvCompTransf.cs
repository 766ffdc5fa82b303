/*
 * Exposes a Java inverse-component-transform class to managed code over JNI. Each managed member
 * forwards to the Java method of the same name through the shared _members table, packing
 * arguments into a stack-allocated JniArgumentValue array and wrapping any returned reference. The
 * virtual members also have static n_ callbacks and lazily cached delegates, so that Java code
 * calling these methods reaches managed overrides. Managed int arrays are copied into new Java
 * arrays before a call and copied back afterwards, so writes made on the Java side show up in the
 * caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Invcomptransf {
	/// <summary>
	/// <para>Applies the inverse component transform to the tiles of the reconstructed image. The
	/// inverse component transform applies the inverse of the specified colour transform,
	/// if any, and performs other types of processing as required. The following
	/// transforms are supported:
	/// 
	/// <ul>
	/// <li><b>Multi-component transforms:</b> The inverse multi-component transform
	/// specified in the codestream (either ICT or RCT) is applied.</li>
	/// 
	/// <li><b>Dynamic Range Limiting:</b> The dynamic range of the decoded image
	/// is limited if it exceeds the specified bit-depth.</li>
	/// 
	/// </ul></para>
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/invcomptransf/InvCompTransf", DoNotGenerateAcw=true)]
	public class InvCompTransf : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc {
		/// <summary>
		/// Returns the JNI class handle that _members resolved for this Java class; ThresholdClass
		/// returns the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's own member table, so method IDs are looked up on this Java class
		/// rather than on the ImgDataAdapter base.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding runtime which Java class and managed
		/// type this binding layer stands for, so it can tell a direct instance from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes
		/// ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected InvCompTransf (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;[ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", "")]
		public unsafe InvCompTransf (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc imgSrc, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Decoder.DecoderSpecs decSpec, int[] utdepth, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList pl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime builds this peer around an existing Java
			// object; creating a second Java instance here would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// The Java constructor receives a Java copy of utdepth, not the managed array itself.
			IntPtr native_utdepth = JNIEnv.NewArray(utdepth);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null managed argument is passed to Java as a null reference.
				__args [0] = new JniArgumentValue((imgSrc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imgSrc).Handle);
				__args [1] = new JniArgumentValue((decSpec == null) ? IntPtr.Zero : decSpec.Handle);
				__args [2] = new JniArgumentValue(native_utdepth);
				__args [3] = new JniArgumentValue((pl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
				// StartCreateInstance uses GetType() so that a managed subclass gets a matching
				// Java class. The handle is attached before FinishCreateInstance runs the Java
				// constructor, so any callback made during construction already finds this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;[ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/decoder/DecoderSpecs;[ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", this, __args);
			} finally {
				// Copies back any writes the Java constructor made to the depth array, then frees
				// the local reference; both steps run only for a non-null utdepth.
				if (utdepth != null) {
					JNIEnv.CopyArray (native_utdepth, utdepth);
					JNIEnv.DeleteLocalRef (native_utdepth);
				}
				// Keeps the managed wrappers reachable until the JNI call has returned, so their
				// Java handles cannot be released mid-call.
				GC.KeepAlive (imgSrc);
				GC.KeepAlive (decSpec);
				GC.KeepAlive (utdepth);
				GC.KeepAlive (pl);
			}
		}

		/// <summary>
		/// Holds the callback delegate for isReversible; it is created on first request and reused
		/// after that.
		/// </summary>
		static Delegate cb_isReversible;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of IsReversible; the runtime calls it when binding the
		/// Java method to managed code.
		/// </summary>
		static Delegate GetIsReversibleHandler ()
		{
			if (cb_isReversible == null)
				cb_isReversible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReversible);
			return cb_isReversible;
		}

		/// <summary>
		/// Java calls this when isReversible runs on a Java object that has a managed peer. It
		/// finds the peer for native__this without taking ownership and reads the virtual property,
		/// so a managed override supplies the answer.
		/// </summary>
		static bool n_IsReversible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Invcomptransf.InvCompTransf __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Invcomptransf.InvCompTransf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsReversible;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsReversible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.invcomptransf']/class[@name='InvCompTransf']/method[@name='isReversible' and count(parameter)=0]"
			[Register ("isReversible", "()Z", "GetIsReversibleHandler")]
			get {
				const string __id = "isReversible.()Z";
				try {
					// Dispatches virtually to the Java isReversible and returns its boolean
					// unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.invcomptransf']/class[@name='InvCompTransf']/method[@name='calcMixedBitDepths' and count(parameter)=3 and parameter[1][@type='int[]'] and parameter[2][@type='int'] and parameter[3][@type='int[]']]"
		[Register ("calcMixedBitDepths", "([II[I)[I", "")]
		public static unsafe int[] CalcMixedBitDepths (int[] utdepth, int ttype, int[] tdepth)
		{
			// Both arrays go to Java as copies. The finally block copies them back even when the
			// Java call throws, so the caller's arrays reflect any writes Java made before
			// failing.
			IntPtr native_utdepth = JNIEnv.NewArray (utdepth);
			IntPtr native_tdepth = JNIEnv.NewArray (tdepth);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_utdepth);
				__args [1] = new JniArgumentValue (ttype);
				__args [2] = new JniArgumentValue (native_tdepth);
				// Static call, made with no instance. The returned Java int[] is turned into a new
				// managed array, and TransferLocalRef frees the local reference once it has been
				// read.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("calcMixedBitDepths.([II[I)[I", __args);
				return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				if (utdepth != null) {
					JNIEnv.CopyArray (native_utdepth, utdepth);
					JNIEnv.DeleteLocalRef (native_utdepth);
				}
				if (tdepth != null) {
					JNIEnv.CopyArray (native_tdepth, tdepth);
					JNIEnv.DeleteLocalRef (native_tdepth);
				}
				GC.KeepAlive (utdepth);
				GC.KeepAlive (tdepth);
			}
		}

		/// <summary>
		/// Cached callback delegate for getCompData, created on first use by the handler below.
		/// </summary>
		static Delegate cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
#pragma warning disable 0169
		static Delegate GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Wraps native_blk without taking ownership, lets the managed GetCompData (or an override)
		/// fill or replace it for component c, and hands the result back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Invcomptransf.InvCompTransf __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Invcomptransf.InvCompTransf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? __result = __this.GetCompData (global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer)!, c);
			return JNIEnv.ToLocalJniHandle (__result);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.invcomptransf']/class[@name='InvCompTransf']/method[@name='getCompData' and count(parameter)=2 and parameter[1][@type='DataBlk'] and parameter[2][@type='int']]"
		[Register ("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			const string __id = "getCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				// Virtual dispatch, so a Java subclass's getCompData runs if there is one; the
				// returned local reference is owned by the wrapper GetObject builds.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps blk alive until Java has finished using its handle.
				GC.KeepAlive (blk);
			}
		}

		/// <summary>
		/// Cached callback delegate for getFixedPoint.
		/// </summary>
		static Delegate cb_getFixedPoint_I;
#pragma warning disable 0169
		static Delegate GetGetFixedPoint_IHandler ()
		{
			if (cb_getFixedPoint_I == null)
				cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFixedPoint_I);
			return cb_getFixedPoint_I;
		}

		/// <summary>
		/// Java-to-managed entry point: resolves the peer and returns the managed GetFixedPoint
		/// result for component c.
		/// </summary>
		static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Invcomptransf.InvCompTransf __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Invcomptransf.InvCompTransf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetFixedPoint (c);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.invcomptransf']/class[@name='InvCompTransf']/method[@name='getFixedPoint' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
		public virtual unsafe int GetFixedPoint (int c)
		{
			const string __id = "getFixedPoint.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (c);
				// Returns Java's int for component c as is; no range check on c is made here.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for getInternCompData, which follows the same pattern as
		/// getCompData.
		/// </summary>
		static Delegate cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
#pragma warning disable 0169
		static Delegate GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Like the getCompData callback: borrows native_blk, calls the managed GetInternCompData
		/// and returns the result as a local reference.
		/// </summary>
		static IntPtr n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Invcomptransf.InvCompTransf __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Invcomptransf.InvCompTransf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? __result = __this.GetInternCompData (global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer)!, c);
			return JNIEnv.ToLocalJniHandle (__result);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.invcomptransf']/class[@name='InvCompTransf']/method[@name='getInternCompData' and count(parameter)=2 and parameter[1][@type='DataBlk'] and parameter[2][@type='int']]"
		[Register ("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetInternCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			const string __id = "getInternCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
				__args [1] = new JniArgumentValue (c);
				// Calls the Java getInternCompData virtually; the wrapper owns the returned
				// reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (blk);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.invcomptransf']/class[@name='InvCompTransf']/method[@name='getParameterInfo' and count(parameter)=0]"
		[Register ("getParameterInfo", "()[[Ljava/lang/String;", "")]
		public static unsafe string[][] GetParameterInfo ()
		{
			// Static call with no arguments, so a null argument pointer is passed.
			const string __id = "getParameterInfo.()[[Ljava/lang/String;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the returned Java String[][] into a managed jagged array, using string[] as
			// the element type of the outer array, and releases the local reference.
			return (string[][]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string []));
		}

		//    static final char OPT_PREFIX
		//Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.invcomptransf']/class[@name='InvCompTransf']/field[@name='OPT_PREFIX']"
		[Register ("OPT_PREFIX")]
		public const char OptPrefix = (char) 77;

		//    static final int INV_RCT
		//Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.invcomptransf']/class[@name='InvCompTransf']/field[@name='INV_RCT']"
		[Register ("INV_RCT")]
		public const int InvRct = 1;

		//    static final int NONE
		//Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.invcomptransf']/class[@name='InvCompTransf']/field[@name='NONE']"
		[Register ("NONE")]
		public const int None = 0;

		//    static final int INV_ICT
		//Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.invcomptransf']/class[@name='InvCompTransf']/field[@name='INV_ICT']"
		[Register ("INV_ICT")]
		public const int InvIct = 2;

		/// <summary>
		/// Binds every lookup above to the Java class by its JNI name. Methods are resolved by the
		/// "name.signature" strings, so a Java method whose name or signature no longer matches
		/// fails when it is called, not when the class loads.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/invcomptransf/InvCompTransf", typeof (InvCompTransf));
	}
}
