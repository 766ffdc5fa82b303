/*
 * Binds two Java image-decoding classes to C#: a monochrome-to-sRGB transform and a
 * channel-definition mapper. Each managed call packs its arguments as JNI handles, with null
 * becoming a null reference, and runs the Java constructor or method through the class's cached
 * peer members. It then keeps the managed arguments alive until the call returns. For the
 * transform's two Apply overloads, calls can also come from Java: the handler named in each
 * Register attribute lazily builds a delegate to a static n_Apply method, which wraps the raw
 * handles and calls the virtual Apply, so a managed subclass override receives the call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut
{
	/// <summary>
	/// The Register name must match the Java class exactly, and DoNotGenerateAcw means no Java
	/// wrapper class is generated here, so the named Java class must already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/MonochromeTransformTosRGB", DoNotGenerateAcw=true)]
	public class MonochromeTransformTosRGB : global::Java.Lang.Object {
		/// <summary>
		/// These constants are compiled into every C# caller, so a changed value on the Java side
		/// is not seen until callers are rebuilt; 0.055 × 255 = 14.025.
		/// </summary>
		[global::Android.Runtime.Register ("ksRGB8ReduceAfterExp")]
		public const double KsRGB8ReduceAfterExp = 14.025;

		/// <summary>
		/// 1.055 × 255 = 269.025, the sRGB post-exponent scale carried into an 8-bit range.
		/// </summary>
		[global::Android.Runtime.Register ("ksRGB8ScaleAfterExp")]
		public const double KsRGB8ScaleAfterExp = 269.025;

		/// <summary>
		/// 12.92 × 255 = 3294.6, the same shadow slope as KsRGBShadowSlope scaled to an 8-bit
		/// range.
		/// </summary>
		[global::Android.Runtime.Register ("ksRGB8ShadowSlope")]
		public const double KsRGB8ShadowSlope = 3294.6;

		/// <summary>
		/// 0.41666… equals 1 / 2.4, the exponent of the sRGB encoding curve.
		/// </summary>
		[global::Android.Runtime.Register ("ksRGBExponent")]
		public const double KsRGBExponent = 0.4166666666666667;

		/// <summary>
		/// In sRGB encoding, linear values at or below this cutoff use the straight shadow segment
		/// and larger values use the power curve.
		/// </summary>
		[global::Android.Runtime.Register ("ksRGBShadowCutoff")]
		public const double KsRGBShadowCutoff = 0.0031308;

		/// <summary>
		/// At the cutoff, 0.0031308 × 12.92 ≈ 0.04045, the point where the straight segment meets
		/// the power curve.
		/// </summary>
		[global::Android.Runtime.Register ("ksRGBShadowSlope")]
		public const double KsRGBShadowSlope = 12.92;

		/// <summary>
		/// Shared by every constructor and method call in this class; the JNI name must equal the
		/// one in the Register attribute or the class lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/MonochromeTransformTosRGB", typeof (MonochromeTransformTosRGB));

		/// <summary>
		/// Raw JNI handle of the Java class, resolved through the shared members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object, as n_Apply does; transfer says
		/// whether the wrapper takes over the passed reference.
		/// </summary>
		protected MonochromeTransformTosRGB (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='MonochromeTransformTosRGB']/constructor[@name='MonochromeTransformTosRGB' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.icc.RestrictedICCProfile'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/RestrictedICCProfile;II)V", "")]
		public unsafe MonochromeTransformTosRGB (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.RestrictedICCProfile ricc, int dwInputMaxValue, int dwInputShiftValue) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already backs this instance, so a second Java
			// object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Argument order must follow the JNI signature: profile, then the two ints. A null
				// profile is passed as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((ricc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ricc).Handle);
				__args [1] = new JniArgumentValue (dwInputMaxValue);
				__args [2] = new JniArgumentValue (dwInputShiftValue);
				// The object is created for the runtime type of this, so a managed subclass gets
				// its own Java type. The handle is set before FinishCreateInstance so the peer is
				// bound before the Java constructor completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/RestrictedICCProfile;II)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/RestrictedICCProfile;II)V", this, __args);
			} finally {
				// Keeps the profile wrapper, and so its handle, from being collected before the
				// JNI call finishes.
				global::System.GC.KeepAlive (ricc);
			}
		}

		/// <summary>
		/// Cached delegate for the float overload; it stays null until Java first asks for the
		/// handler.
		/// </summary>
		static Delegate? cb_apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the float Apply's Register attribute. The delegate is built
		/// once and reused, and JNINativeWrapper wraps n_Apply so managed exceptions are handled at
		/// the JNI boundary.
		/// </summary>
		static Delegate GetApply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Handler ()
		{
			if (cb_apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_ == null)
				cb_apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_);
			return cb_apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_;
		}

		/// <summary>
		/// Entry point from Java. The wrappers do not take ownership of the handles because Java
		/// still owns those references, and a null handle yields a null block.
		/// </summary>
		static void n_Apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inb, IntPtr native_outb)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.MonochromeTransformTosRGB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.MonochromeTransformTosRGB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat? inb = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat> (native_inb, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat? outb = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat> (native_outb, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch, so a managed override of Apply handles the Java call.
			__this.Apply (inb, outb);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='MonochromeTransformTosRGB']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlkFloat'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlkFloat']]"
		[global::Android.Runtime.Register ("apply", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;)V", "GetApply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkFloat_Handler")]
		public virtual unsafe void Apply (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat? inb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat? outb)
		{
			// Method name plus JNI signature; this key selects the float overload and must match
			// the Register attribute.
			const string __id = "apply.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null blocks are passed to Java as null references; the Java method decides what
				// that means.
				__args [0] = new JniArgumentValue ((inb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inb).Handle);
				__args [1] = new JniArgumentValue ((outb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) outb).Handle);
				// Invoked virtually on the Java object, so a Java subclass's apply runs if there
				// is one.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers must outlive the JNI call that uses their handles.
				global::System.GC.KeepAlive (inb);
				global::System.GC.KeepAlive (outb);
			}
		}

		/// <summary>
		/// Cached delegate for the int overload, kept separate from the float one because each
		/// overload is registered under its own signature.
		/// </summary>
		static Delegate? cb_apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, once-only creation as the float handler, but it targets the DataBlkInt entry
		/// point.
		/// </summary>
		static Delegate GetApply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Handler ()
		{
			if (cb_apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_ == null)
				cb_apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_);
			return cb_apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_;
		}

		/// <summary>
		/// Java-side entry for the int overload; wraps the handles the same way as the float
		/// version.
		/// </summary>
		static void n_Apply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inb, IntPtr native_outb)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.MonochromeTransformTosRGB __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.MonochromeTransformTosRGB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt? inb = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt> (native_inb, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt? outb = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt> (native_outb, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the int Apply, so an override of that overload receives the call.
			__this.Apply (inb, outb);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.icc.lut']/class[@name='MonochromeTransformTosRGB']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlkInt'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlkInt']]"
		[global::Android.Runtime.Register ("apply", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;)V", "GetApply_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Handler")]
		public virtual unsafe void Apply (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt? inb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt? outb)
		{
			// Key for the int overload; differs from the float key only in the block types of the
			// signature.
			const string __id = "apply.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((inb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inb).Handle);
				__args [1] = new JniArgumentValue ((outb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) outb).Handle);
				// Runs the Java int overload virtually with the two block handles.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both block wrappers alive until the Java call returns.
				global::System.GC.KeepAlive (inb);
				global::System.GC.KeepAlive (outb);
			}
		}

	}
}

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace
{
	/// <summary>
	/// Binding for the Java mapper class; it inherits from the ColorSpaceMapper binding, so
	/// base-class members apply to it.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ChannelDefinitionMapper", DoNotGenerateAcw=true)]
	public class ChannelDefinitionMapper : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpaceMapper {
		/// <summary>
		/// Separate from the base class's members, so this class's constructors and statics resolve
		/// against its own Java type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ChannelDefinitionMapper", typeof (ChannelDefinitionMapper));

		/// <summary>
		/// Raw JNI class handle for this mapper type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime wrapping constructor used when Java returns an existing mapper object.
		/// </summary>
		protected ChannelDefinitionMapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ChannelDefinitionMapper']/constructor[@name='ChannelDefinitionMapper' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", "")]
		protected unsafe ChannelDefinitionMapper (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object already backs this instance. The constructor is
			// protected, so outside code goes through CreateInstance or a subclass.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Source first, then color space, matching the JNI constructor signature; a null
				// csMap becomes a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				// Created for the runtime type, so a managed subclass is backed by its own Java
				// type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction after the handle is bound to this peer.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", this, __args);
			} finally {
				// Keeps the source and color-space wrappers alive until construction finishes.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (csMap);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ChannelDefinitionMapper']/method[@name='createInstance' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[global::Android.Runtime.Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap)
		{
			// Static factory key; the Java method returns a BlkImgDataSrc, and this key must match
			// the Register attribute.
			const string __id = "createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				// Static call on the class itself, so no mapper instance is needed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Takes ownership of the returned local reference and returns it as the
				// image-source interface; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both argument wrappers must survive until the static call returns.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (csMap);
			}
		}
	}
}
