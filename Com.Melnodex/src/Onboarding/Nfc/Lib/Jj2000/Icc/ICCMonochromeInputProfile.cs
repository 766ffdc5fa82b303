using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc {
	/// <summary>
	///  This class produces instances to handle the input monochrome ICC-profile
	/// based on the gray TRC.
	/// </summary>
	/// <remarks>
	///  This class produces instances to handle the input monochrome ICC-profile
	/// based on the gray TRC.
	/// </remarks>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/ICCMonochromeInputProfile", DoNotGenerateAcw=true)]
	public class ICCMonochromeInputProfile : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.ICCProfile {
		/// <summary>
		/// This shadows ICCProfile's class_ref, so this type resolves its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ICCMonochromeInputProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/ICCMonochromeInputProfile", typeof (ICCMonochromeInputProfile));
		/// <summary>
		///  Private constructor, so that ICC profile objects of this class can only
		/// be obtained through the 'createInstance()' method.
		/// </summary>
		/// <remarks>
		///  Private constructor, so that ICC profile objects of this class can only
		/// be obtained through the 'createInstance()' method.
		/// </remarks>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:", Justification = "This warning is generated for overrides that can't change the signature to remove unused parameters.")]
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", "")]
		protected unsafe ICCMonochromeInputProfile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace csm) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created it first. A second instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null csm is sent as a null Java reference. It is not checked on the managed
				// side.
				__args [0] = new JniArgumentValue ((csm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csm).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", this, __args);
			} finally {
				// This keeps csm reachable until construction finishes, so its Java reference
				// cannot be released while Java is reading the passed handle.
				global::System.GC.KeepAlive (csm);
			}
		}


		/// <summary>
		///  Method to obtain new instances of ICC profiles from scratch
		/// based on the specified Color-Space.
		/// </summary>
		/// <remarks>
		///  Method to obtain new instances of ICC profiles from scratch
		/// based on the specified Color-Space.
		/// </remarks>
		[Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/ICCMonochromeInputProfile;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.ICCMonochromeInputProfile CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace csm)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((csm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csm).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/ICCMonochromeInputProfile;", __args);
				// The wrapper takes over the local reference returned by createInstance and
				// releases it itself.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.ICCMonochromeInputProfile> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// This holds csm alive until the static call has finished with its handle.
				global::System.GC.KeepAlive (csm);
			}
		}
	}
}
