using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc {
	/// <summary>
	///  This class produces instances to handle the ICC-profile based on matrix of
	/// tone reproduction curves for color input devices.
	/// </summary>
	/// <remarks>
	///  This class produces instances to handle the ICC-profile based on matrix of
	/// tone reproduction curves for color input devices.
	/// </remarks>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/ICCMatrixBasedInputProfile", DoNotGenerateAcw=true)]
	public class ICCMatrixBasedInputProfile : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.ICCProfile {
		/// <summary>
		/// This hides the base class_ref, so lookups through this type resolve this Java class
		/// rather than ICCProfile's.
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

		protected ICCMatrixBasedInputProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/ICCMatrixBasedInputProfile", typeof (ICCMatrixBasedInputProfile));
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
		protected unsafe ICCMatrixBasedInputProfile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace csm) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this peer is being attached to an existing Java object, so
			// no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null csm reaches Java as a null reference. It is not checked on this side.
				__args [0] = new JniArgumentValue ((csm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csm).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", this, __args);
			} finally {
				// This keeps the csm wrapper reachable until the JNI calls return, so its Java
				// reference is not released while Java still uses the raw handle.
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
		[Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/ICCMatrixBasedInputProfile;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.ICCMatrixBasedInputProfile CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace csm)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((csm == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csm).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/ICCMatrixBasedInputProfile;", __args);
				// TransferLocalRef makes the returned wrapper responsible for releasing the local
				// reference produced by the static call.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.ICCMatrixBasedInputProfile> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// This holds csm alive for the length of the static call for the same reason as in
				// the constructor.
				global::System.GC.KeepAlive (csm);
			}
		}
	}
}
