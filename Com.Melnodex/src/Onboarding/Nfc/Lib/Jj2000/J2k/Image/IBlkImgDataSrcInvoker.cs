/*
 * Presents a Java object that implements the Java interface BlkImgDataSrc as a managed
 * IBlkImgDataSrc, so C# code can call it and JNI callers can reach a managed implementation.
 * Outgoing calls go through the public members. Each member looks up its Java method ID on first
 * use against the runtime class captured in the constructor, packs its arguments into a
 * stack-allocated JValue array, and invokes the method on the wrapped handle. Incoming JNI calls
 * arrive at the static n_ methods, which find the managed peer for the incoming handle and forward
 * to the matching interface member. The Get...Handler methods hand out cached delegates over those
 * n_ methods. The constructor must finish before any member is used, because every method lookup
 * reads class_ref, and Dispose releases that reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image {
	/// <summary>
	/// Registers the class under the Java interface's JNI name. With DoNotGenerateAcw set, no
	/// Android callable wrapper is made for it, so this type only wraps Java objects that already
	/// exist. It derives from Java.Lang.Object for handle management and implements IBlkImgDataSrc
	/// purely by forwarding over JNI.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc", DoNotGenerateAcw=true)]
	internal class IBlkImgDataSrcInvoker : global::Java.Lang.Object, IBlkImgDataSrc {
		/// <summary>
		/// Global reference to the runtime Java class of the wrapped instance, not of the
		/// interface. The constructor sets it and Dispose releases it. Every GetMethodID call in
		/// this class resolves against it, so it must be non-zero whenever a member's method ID has
		/// not yet been cached.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Per-type JNI member table keyed by the interface's JNI name and this invoker type. It
		/// supplies the interface class handle used by Validate and the managed type reported by
		/// ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc", typeof (IBlkImgDataSrcInvoker));

		/// <summary>
		/// Handle of the Java interface class itself, taken from the shared member table. Validate
		/// uses it for the instance-of check, while method lookups use the per-instance class_ref
		/// instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a raw JNI handle as IBlkImgDataSrc through Java.Lang.Object.GetObject. The
		/// transfer argument states, as JniHandleOwnership defines it, what happens to the caller's
		/// reference afterwards.
		/// </summary>
		public static  IBlkImgDataSrc? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBlkImgDataSrc> (handle, transfer);
		}

		/// <summary>
		/// Evaluated as the argument to the base constructor, so it runs before the base stores the
		/// handle. A Java object that is not an instance of BlkImgDataSrc is rejected with an
		/// InvalidCastException naming its actual Java class, and no wrapper is built around it. On
		/// success the handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once: the field is zeroed afterwards, so a
		/// second Dispose skips DeleteGlobalRef rather than freeing the same reference twice. The
		/// base dispose runs either way. After this, any member whose method ID is not yet cached
		/// would pass IntPtr.Zero to GetMethodID.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Handle is usable here because the base constructor has already stored the validated
		/// handle. GetObjectClass yields a local reference, which is valid only within the current
		/// JNI frame. It is promoted to a global reference for the wrapper's lifetime, and the
		/// local one is deleted at once so it does not occupy a local reference slot.
		/// </summary>
		public IBlkImgDataSrcInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}


		/// <summary>
		/// Delegate for incoming getCompData calls; null until the handler below first runs, then
		/// reused.
		/// </summary>
		static Delegate? cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate over n_GetCompData_... with JNINativeWrapper.CreateDelegate the
		/// first time, cast to _JniMarshal_PPLI_L to match that method's parameter list. Keeping it
		/// in a static field keeps it reachable for as long as the type stays loaded.
		/// </summary>
		static Delegate GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Incoming call: jnienv and native__this locate the managed peer, and native_blk is
		/// wrapped the same way. Both use DoNotTransfer because those references stay owned by the
		/// JNI caller. The managed result is turned into a fresh local JNI reference with
		/// ToLocalJniHandle, which is what the Java side receives.
		/// </summary>
		static IntPtr n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var blk = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCompData (blk, c));
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for getCompData, where IntPtr.Zero means not looked up yet. It is
		/// not static because it is resolved against this instance's class_ref.
		/// </summary>
		IntPtr id_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		/// <summary>
		/// The signature string (L…/DataBlk;I)L…/DataBlk; reads as a DataBlk and an int in and a
		/// DataBlk out. It must match the Java declaration exactly, or GetMethodID finds no method.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			if (id_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == IntPtr.Zero)
				id_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNIEnv.GetMethodID (class_ref, "getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;");
			// Two slots, one per Java parameter, filled in the order the signature lists them.
			JValue* __args = stackalloc JValue [2];
			// A null blk is sent as IntPtr.Zero, which JNI treats as a Java null; otherwise the
			// wrapper's existing handle is passed.
			__args [0] = new JValue (blk == null ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
			__args [1] = new JValue (c);
			var __rm = JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I, __args);
			// The object came back as a local reference owned by this call. TransferLocalRef hands
			// that reference to the returned wrapper instead of leaving it to pile up in the
			// current frame.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getFixedPoint_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, static caching as the other handlers, here over n_GetFixedPoint_I with the
		/// _JniMarshal_PPI_I shape.
		/// </summary>
		static Delegate GetGetFixedPoint_IHandler ()
		{
			if (cb_getFixedPoint_I == null)
				cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFixedPoint_I);
			return cb_getFixedPoint_I;
		}

		/// <summary>
		/// Forwards the incoming int c unchanged to the managed peer's GetFixedPoint and returns
		/// its int directly, so no reference conversion is needed.
		/// </summary>
		static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetFixedPoint (c);
		}
#pragma warning restore 0169

		IntPtr id_getFixedPoint_I;
		public unsafe int GetFixedPoint (int c)
		{
			if (id_getFixedPoint_I == IntPtr.Zero)
				id_getFixedPoint_I = JNIEnv.GetMethodID (class_ref, "getFixedPoint", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getFixedPoint_I, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate for incoming getInternCompData calls, kept apart from the getCompData one even
		/// though both have the same parameter shape.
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
		/// Mirrors n_GetCompData_... but calls GetInternCompData on the peer. The two Java methods
		/// share one signature, so the method name alone tells them apart.
		/// </summary>
		static IntPtr n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native_blk, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var blk = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_blk, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetInternCompData (blk, c));
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cached ID from getCompData: identical signatures with different names resolve
		/// to different method IDs.
		/// </summary>
		IntPtr id_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		/// <summary>
		/// Built the same way as GetCompData, with blk first and c second. Only the Java method
		/// name passed to GetMethodID differs.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetInternCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c)
		{
			if (id_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == IntPtr.Zero)
				id_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNIEnv.GetMethodID (class_ref, "getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;");
			JValue* __args = stackalloc JValue [2];
			// Null blk again becomes a Java null rather than an error on the managed side.
			__args [0] = new JValue (blk == null ? IntPtr.Zero : ((global::Java.Lang.Object) blk).Handle);
			__args [1] = new JValue (c);
			var __rm = JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I, __args);
			// The local reference from Java is adopted by the returned wrapper via
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getImgHeight;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate over n_GetImgHeight using the _JniMarshal_PP_I
		/// shape, which takes no arguments beyond the two pointers.
		/// </summary>
		static Delegate GetGetImgHeightHandler ()
		{
			if (cb_getImgHeight == null)
				cb_getImgHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgHeight);
			return cb_getImgHeight;
		}

		/// <summary>
		/// Reads the peer's ImgHeight property for a Java caller; the Java getter maps to a C#
		/// property here.
		/// </summary>
		static int n_GetImgHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgHeight;
		}
#pragma warning restore 0169

		IntPtr id_getImgHeight;
		public unsafe int ImgHeight {
			get {
				if (id_getImgHeight == IntPtr.Zero)
					id_getImgHeight = JNIEnv.GetMethodID (class_ref, "getImgHeight", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getImgHeight);
				return __rm;
			}
		}

		static Delegate? cb_getImgULX;
#pragma warning disable 0169
		static Delegate GetGetImgULXHandler ()
		{
			if (cb_getImgULX == null)
				cb_getImgULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULX);
			return cb_getImgULX;
		}

		/// <summary>
		/// Forwards an incoming getImgULX call to the peer's ImgULX property and returns the int
		/// unchanged.
		/// </summary>
		static int n_GetImgULX (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgULX;
		}
#pragma warning restore 0169

		IntPtr id_getImgULX;
		/// <summary>
		/// Maps the Java getter getImgULX, signature ()I, to a property. The method ID is looked up
		/// once per instance on first read.
		/// </summary>
		public unsafe int ImgULX {
			get {
				if (id_getImgULX == IntPtr.Zero)
					id_getImgULX = JNIEnv.GetMethodID (class_ref, "getImgULX", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getImgULX);
				return __rm;
			}
		}

		static Delegate? cb_getImgULY;
#pragma warning disable 0169
		static Delegate GetGetImgULYHandler ()
		{
			if (cb_getImgULY == null)
				cb_getImgULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULY);
			return cb_getImgULY;
		}

		/// <summary>
		/// Same forwarding pattern as n_GetImgULX, reading ImgULY instead.
		/// </summary>
		static int n_GetImgULY (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgULY;
		}
#pragma warning restore 0169

		IntPtr id_getImgULY;
		/// <summary>
		/// Property over getImgULY; each read makes a new JNI call rather than caching the value,
		/// so it reflects the Java object's current state.
		/// </summary>
		public unsafe int ImgULY {
			get {
				if (id_getImgULY == IntPtr.Zero)
					id_getImgULY = JNIEnv.GetMethodID (class_ref, "getImgULY", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getImgULY);
				return __rm;
			}
		}

		static Delegate? cb_getImgWidth;
#pragma warning disable 0169
		static Delegate GetGetImgWidthHandler ()
		{
			if (cb_getImgWidth == null)
				cb_getImgWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgWidth);
			return cb_getImgWidth;
		}

		/// <summary>
		/// Returns the peer's ImgWidth to the Java caller.
		/// </summary>
		static int n_GetImgWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImgWidth;
		}
#pragma warning restore 0169

		IntPtr id_getImgWidth;
		/// <summary>
		/// Property over getImgWidth, signature ()I, built the same way as ImgHeight.
		/// </summary>
		public unsafe int ImgWidth {
			get {
				if (id_getImgWidth == IntPtr.Zero)
					id_getImgWidth = JNIEnv.GetMethodID (class_ref, "getImgWidth", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getImgWidth);
				return __rm;
			}
		}

		static Delegate? cb_getNomTileHeight;
#pragma warning disable 0169
		static Delegate GetGetNomTileHeightHandler ()
		{
			if (cb_getNomTileHeight == null)
				cb_getNomTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileHeight);
			return cb_getNomTileHeight;
		}

		/// <summary>
		/// Incoming getNomTileHeight call, answered from the peer's NomTileHeight property.
		/// </summary>
		static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NomTileHeight;
		}
#pragma warning restore 0169

		IntPtr id_getNomTileHeight;
		/// <summary>
		/// Property over the Java getter getNomTileHeight; only the method ID is cached, never the
		/// returned height.
		/// </summary>
		public unsafe int NomTileHeight {
			get {
				if (id_getNomTileHeight == IntPtr.Zero)
					id_getNomTileHeight = JNIEnv.GetMethodID (class_ref, "getNomTileHeight", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getNomTileHeight);
				return __rm;
			}
		}

		static Delegate? cb_getNomTileWidth;
#pragma warning disable 0169
		static Delegate GetGetNomTileWidthHandler ()
		{
			if (cb_getNomTileWidth == null)
				cb_getNomTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileWidth);
			return cb_getNomTileWidth;
		}

		static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NomTileWidth;
		}
#pragma warning restore 0169

		IntPtr id_getNomTileWidth;
		/// <summary>
		/// Property over getNomTileWidth, the counterpart of NomTileHeight.
		/// </summary>
		public unsafe int NomTileWidth {
			get {
				if (id_getNomTileWidth == IntPtr.Zero)
					id_getNomTileWidth = JNIEnv.GetMethodID (class_ref, "getNomTileWidth", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getNomTileWidth);
				return __rm;
			}
		}

		static Delegate? cb_getNumComps;
#pragma warning disable 0169
		static Delegate GetGetNumCompsHandler ()
		{
			if (cb_getNumComps == null)
				cb_getNumComps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumComps);
			return cb_getNumComps;
		}

		/// <summary>
		/// Forwards getNumComps to the peer's NumComps property.
		/// </summary>
		static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumComps;
		}
#pragma warning restore 0169

		IntPtr id_getNumComps;
		/// <summary>
		/// Property over getNumComps, signature ()I. The value may serve as a bound for the int c
		/// passed to the per-c methods, but this class does no range check and passes c through as
		/// given.
		/// </summary>
		public unsafe int NumComps {
			get {
				if (id_getNumComps == IntPtr.Zero)
					id_getNumComps = JNIEnv.GetMethodID (class_ref, "getNumComps", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getNumComps);
				return __rm;
			}
		}

		static Delegate? cb_getNumTiles;
#pragma warning disable 0169
		static Delegate GetGetNumTilesHandler ()
		{
			if (cb_getNumTiles == null)
				cb_getNumTiles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumTiles);
			return cb_getNumTiles;
		}

		/// <summary>
		/// Serves the no-argument Java getNumTiles; the overload taking a Coord has its own handler
		/// further down.
		/// </summary>
		static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumTiles;
		}
#pragma warning restore 0169

		IntPtr id_getNumTiles;
		public unsafe int NumTiles {
			get {
				if (id_getNumTiles == IntPtr.Zero)
					id_getNumTiles = JNIEnv.GetMethodID (class_ref, "getNumTiles", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getNumTiles);
				return __rm;
			}
		}

		static Delegate? cb_getTileHeight;
#pragma warning disable 0169
		static Delegate GetGetTileHeightHandler ()
		{
			if (cb_getTileHeight == null)
				cb_getTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileHeight);
			return cb_getTileHeight;
		}

		/// <summary>
		/// Forwards getTileHeight to the peer's TileHeight property.
		/// </summary>
		static int n_GetTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TileHeight;
		}
#pragma warning restore 0169

		IntPtr id_getTileHeight;
		/// <summary>
		/// Property over getTileHeight, looked up once and then called on every read.
		/// </summary>
		public unsafe int TileHeight {
			get {
				if (id_getTileHeight == IntPtr.Zero)
					id_getTileHeight = JNIEnv.GetMethodID (class_ref, "getTileHeight", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getTileHeight);
				return __rm;
			}
		}

		static Delegate? cb_getTileIdx;
#pragma warning disable 0169
		static Delegate GetGetTileIdxHandler ()
		{
			if (cb_getTileIdx == null)
				cb_getTileIdx = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileIdx);
			return cb_getTileIdx;
		}

		/// <summary>
		/// Forwards getTileIdx to the peer's TileIdx property.
		/// </summary>
		static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TileIdx;
		}
#pragma warning restore 0169

		IntPtr id_getTileIdx;
		/// <summary>
		/// Property over getTileIdx. Its value comes from the Java object at each read, so calls to
		/// NextTile or SetTile between reads can change it.
		/// </summary>
		public unsafe int TileIdx {
			get {
				if (id_getTileIdx == IntPtr.Zero)
					id_getTileIdx = JNIEnv.GetMethodID (class_ref, "getTileIdx", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getTileIdx);
				return __rm;
			}
		}

		static Delegate? cb_getTilePartULX;
#pragma warning disable 0169
		static Delegate GetGetTilePartULXHandler ()
		{
			if (cb_getTilePartULX == null)
				cb_getTilePartULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULX);
			return cb_getTilePartULX;
		}

		/// <summary>
		/// Forwards getTilePartULX to the peer's TilePartULX property.
		/// </summary>
		static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TilePartULX;
		}
#pragma warning restore 0169

		IntPtr id_getTilePartULX;
		/// <summary>
		/// Property over getTilePartULX, signature ()I.
		/// </summary>
		public unsafe int TilePartULX {
			get {
				if (id_getTilePartULX == IntPtr.Zero)
					id_getTilePartULX = JNIEnv.GetMethodID (class_ref, "getTilePartULX", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getTilePartULX);
				return __rm;
			}
		}

		static Delegate? cb_getTilePartULY;
#pragma warning disable 0169
		static Delegate GetGetTilePartULYHandler ()
		{
			if (cb_getTilePartULY == null)
				cb_getTilePartULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULY);
			return cb_getTilePartULY;
		}

		/// <summary>
		/// Forwards getTilePartULY to the peer's TilePartULY property.
		/// </summary>
		static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TilePartULY;
		}
#pragma warning restore 0169

		IntPtr id_getTilePartULY;
		/// <summary>
		/// Property over getTilePartULY, paired with TilePartULX.
		/// </summary>
		public unsafe int TilePartULY {
			get {
				if (id_getTilePartULY == IntPtr.Zero)
					id_getTilePartULY = JNIEnv.GetMethodID (class_ref, "getTilePartULY", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getTilePartULY);
				return __rm;
			}
		}

		static Delegate? cb_getTileWidth;
#pragma warning disable 0169
		static Delegate GetGetTileWidthHandler ()
		{
			if (cb_getTileWidth == null)
				cb_getTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileWidth);
			return cb_getTileWidth;
		}

		/// <summary>
		/// Forwards getTileWidth to the peer's TileWidth property.
		/// </summary>
		static int n_GetTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TileWidth;
		}
#pragma warning restore 0169

		IntPtr id_getTileWidth;
		/// <summary>
		/// Property over getTileWidth, the counterpart of TileHeight.
		/// </summary>
		public unsafe int TileWidth {
			get {
				if (id_getTileWidth == IntPtr.Zero)
					id_getTileWidth = JNIEnv.GetMethodID (class_ref, "getTileWidth", "()I");
				var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getTileWidth);
				return __rm;
			}
		}

		static Delegate? cb_getCompImgHeight_I;
#pragma warning disable 0169
		static Delegate GetGetCompImgHeight_IHandler ()
		{
			if (cb_getCompImgHeight_I == null)
				cb_getCompImgHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgHeight_I);
			return cb_getCompImgHeight_I;
		}

		/// <summary>
		/// Passes the incoming int c straight to the peer's GetCompImgHeight.
		/// </summary>
		static int n_GetCompImgHeight_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompImgHeight (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompImgHeight_I;
		/// <summary>
		/// Signature (I)I, the same shape as GetFixedPoint. c is forwarded unchecked, so any value
		/// the Java side rejects surfaces there, not here.
		/// </summary>
		public unsafe int GetCompImgHeight (int c)
		{
			if (id_getCompImgHeight_I == IntPtr.Zero)
				id_getCompImgHeight_I = JNIEnv.GetMethodID (class_ref, "getCompImgHeight", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getCompImgHeight_I, __args);
			return __rm;
		}

		static Delegate? cb_getCompImgWidth_I;
#pragma warning disable 0169
		static Delegate GetGetCompImgWidth_IHandler ()
		{
			if (cb_getCompImgWidth_I == null)
				cb_getCompImgWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgWidth_I);
			return cb_getCompImgWidth_I;
		}

		/// <summary>
		/// Passes c to the peer's GetCompImgWidth and returns its int.
		/// </summary>
		static int n_GetCompImgWidth_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompImgWidth (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompImgWidth_I;
		/// <summary>
		/// Outgoing getCompImgWidth call; one int argument in one JValue slot.
		/// </summary>
		public unsafe int GetCompImgWidth (int c)
		{
			if (id_getCompImgWidth_I == IntPtr.Zero)
				id_getCompImgWidth_I = JNIEnv.GetMethodID (class_ref, "getCompImgWidth", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getCompImgWidth_I, __args);
			return __rm;
		}

		static Delegate? cb_getCompSubsX_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsX_IHandler ()
		{
			if (cb_getCompSubsX_I == null)
				cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsX_I);
			return cb_getCompSubsX_I;
		}

		/// <summary>
		/// Passes c to the peer's GetCompSubsX.
		/// </summary>
		static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompSubsX (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompSubsX_I;
		/// <summary>
		/// Outgoing getCompSubsX call, signature (I)I.
		/// </summary>
		public unsafe int GetCompSubsX (int c)
		{
			if (id_getCompSubsX_I == IntPtr.Zero)
				id_getCompSubsX_I = JNIEnv.GetMethodID (class_ref, "getCompSubsX", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getCompSubsX_I, __args);
			return __rm;
		}

		static Delegate? cb_getCompSubsY_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsY_IHandler ()
		{
			if (cb_getCompSubsY_I == null)
				cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsY_I);
			return cb_getCompSubsY_I;
		}

		/// <summary>
		/// Passes c to the peer's GetCompSubsY.
		/// </summary>
		static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompSubsY (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompSubsY_I;
		/// <summary>
		/// Outgoing getCompSubsY call, built like GetCompSubsX with its own cached ID.
		/// </summary>
		public unsafe int GetCompSubsY (int c)
		{
			if (id_getCompSubsY_I == IntPtr.Zero)
				id_getCompSubsY_I = JNIEnv.GetMethodID (class_ref, "getCompSubsY", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getCompSubsY_I, __args);
			return __rm;
		}

		static Delegate? cb_getCompULX_I;
#pragma warning disable 0169
		static Delegate GetGetCompULX_IHandler ()
		{
			if (cb_getCompULX_I == null)
				cb_getCompULX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULX_I);
			return cb_getCompULX_I;
		}

		/// <summary>
		/// Passes c to the peer's GetCompULX.
		/// </summary>
		static int n_GetCompULX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompULX (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompULX_I;
		/// <summary>
		/// Outgoing getCompULX call, signature (I)I.
		/// </summary>
		public unsafe int GetCompULX (int c)
		{
			if (id_getCompULX_I == IntPtr.Zero)
				id_getCompULX_I = JNIEnv.GetMethodID (class_ref, "getCompULX", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getCompULX_I, __args);
			return __rm;
		}

		static Delegate? cb_getCompULY_I;
#pragma warning disable 0169
		static Delegate GetGetCompULY_IHandler ()
		{
			if (cb_getCompULY_I == null)
				cb_getCompULY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULY_I);
			return cb_getCompULY_I;
		}

		/// <summary>
		/// Passes c to the peer's GetCompULY.
		/// </summary>
		static int n_GetCompULY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCompULY (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompULY_I;
		/// <summary>
		/// Outgoing getCompULY call, the counterpart of GetCompULX.
		/// </summary>
		public unsafe int GetCompULY (int c)
		{
			if (id_getCompULY_I == IntPtr.Zero)
				id_getCompULY_I = JNIEnv.GetMethodID (class_ref, "getCompULY", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getCompULY_I, __args);
			return __rm;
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
		/// Passes c to the peer's GetNomRangeBits.
		/// </summary>
		static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetNomRangeBits (c);
		}
#pragma warning restore 0169

		IntPtr id_getNomRangeBits_I;
		/// <summary>
		/// Outgoing getNomRangeBits call; the int result is returned without conversion.
		/// </summary>
		public unsafe int GetNomRangeBits (int c)
		{
			if (id_getNomRangeBits_I == IntPtr.Zero)
				id_getNomRangeBits_I = JNIEnv.GetMethodID (class_ref, "getNomRangeBits", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getNomRangeBits_I, __args);
			return __rm;
		}

		static Delegate? cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate over the Coord-taking getNumTiles, using the _JniMarshal_PPL_L shape, which
		/// differs from the int-returning shape of the no-argument overload.
		/// </summary>
		static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// The peer is cast to IImgData so the call binds to the GetNumTiles(Coord) declared on
		/// that interface. If the peer did not implement IImgData, the cast would throw
		/// InvalidCastException. The returned object goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var co = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (((IImgData) __this).GetNumTiles (co));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (L…/Coord;)L…/Coord; overload, distinct from id_getNumTiles.
		/// </summary>
		IntPtr id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			if (id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			JValue* __args = stackalloc JValue [1];
			// A null co is sent as a Java null. Otherwise the Coord's handle is passed, and the
			// Java method receives that object itself.
			__args [0] = new JValue (co == null ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
			var __rm = JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args);
			// Adopts the returned local reference into a Coord wrapper with TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Like n_GetNumTiles_..._Coord_, this goes through IImgData so the call reaches that
		/// interface's GetTile(Coord).
		/// </summary>
		static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var co = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (((IImgData) __this).GetTile (co));
		}
#pragma warning restore 0169

		IntPtr id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		/// <summary>
		/// Outgoing getTile call with one Coord argument and a Coord result. It uses the same null
		/// handling and reference transfer as GetNumTiles(Coord).
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			if (id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (co == null ? IntPtr.Zero : ((global::Java.Lang.Object) co).Handle);
			var __rm = JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (__rm, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getTileCompHeight_II;
#pragma warning disable 0169
		static Delegate GetGetTileCompHeight_IIHandler ()
		{
			if (cb_getTileCompHeight_II == null)
				cb_getTileCompHeight_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompHeight_II);
			return cb_getTileCompHeight_II;
		}

		/// <summary>
		/// Both ints arrive in Java order, t then c, and are forwarded in that order.
		/// </summary>
		static int n_GetTileCompHeight_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTileCompHeight (t, c);
		}
#pragma warning restore 0169

		IntPtr id_getTileCompHeight_II;
		/// <summary>
		/// Signature (II)I: two ints in, one int out.
		/// </summary>
		public unsafe int GetTileCompHeight (int t, int c)
		{
			if (id_getTileCompHeight_II == IntPtr.Zero)
				id_getTileCompHeight_II = JNIEnv.GetMethodID (class_ref, "getTileCompHeight", "(II)I");
			// Slot order must follow the signature: t goes in slot 0 and c in slot 1. Swapping
			// them would silently swap the Java parameters, since both are ints and no type check
			// can catch it.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getTileCompHeight_II, __args);
			return __rm;
		}

		static Delegate? cb_getTileCompWidth_II;
#pragma warning disable 0169
		static Delegate GetGetTileCompWidth_IIHandler ()
		{
			if (cb_getTileCompWidth_II == null)
				cb_getTileCompWidth_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompWidth_II);
			return cb_getTileCompWidth_II;
		}

		static int n_GetTileCompWidth_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards t and c to the peer's GetTileCompWidth in the order received.
			return __this.GetTileCompWidth (t, c);
		}
#pragma warning restore 0169

		IntPtr id_getTileCompWidth_II;
		/// <summary>
		/// Same two-int shape and argument order as GetTileCompHeight, with its own cached ID.
		/// </summary>
		public unsafe int GetTileCompWidth (int t, int c)
		{
			if (id_getTileCompWidth_II == IntPtr.Zero)
				id_getTileCompWidth_II = JNIEnv.GetMethodID (class_ref, "getTileCompWidth", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getTileCompWidth_II, __args);
			return __rm;
		}

		static Delegate? cb_nextTile;
#pragma warning disable 0169
		static Delegate GetNextTileHandler ()
		{
			if (cb_nextTile == null)
				cb_nextTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NextTile);
			return cb_nextTile;
		}

		/// <summary>
		/// Void callback: it forwards NextTile to the peer and returns nothing to the Java caller.
		/// </summary>
		static void n_NextTile (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NextTile ();
		}
#pragma warning restore 0169

		IntPtr id_nextTile;
		/// <summary>
		/// Signature ()V, with no arguments and no result, so CallVoidMethod is used. Afterwards,
		/// the tile-dependent properties read whatever the Java object now reports.
		/// </summary>
		public unsafe void NextTile ()
		{
			if (id_nextTile == IntPtr.Zero)
				id_nextTile = JNIEnv.GetMethodID (class_ref, "nextTile", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_nextTile);
		}

		static Delegate? cb_setTile_II;
#pragma warning disable 0169
		static Delegate GetSetTile_IIHandler ()
		{
			if (cb_setTile_II == null)
				cb_setTile_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetTile_II);
			return cb_setTile_II;
		}

		/// <summary>
		/// Forwards x and y to the peer's SetTile in that order.
		/// </summary>
		static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTile (x, y);
		}
#pragma warning restore 0169

		IntPtr id_setTile_II;
		/// <summary>
		/// Signature (II)V. Nothing is returned, so callers re-read TileIdx or other properties to
		/// see the effect.
		/// </summary>
		public unsafe void SetTile (int x, int y)
		{
			if (id_setTile_II == IntPtr.Zero)
				id_setTile_II = JNIEnv.GetMethodID (class_ref, "setTile", "(II)V");
			// x fills slot 0 and y fills slot 1, matching the Java parameter order. Like the
			// two-int methods above, a swap here would not be caught.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (x);
			__args [1] = new JValue (y);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setTile_II, __args);
		}

	}
}
