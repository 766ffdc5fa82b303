/*
 * Lets managed code hold a Java object that implements the VideoSelfieContractor interface as
 * IVideoSelfieContractor. Construction first checks that the handle is an instance of that
 * interface, then keeps a global reference to the object's concrete Java class for the wrapper's
 * lifetime. Dispose releases that reference.
 */
#pragma warning disable 1591

using System;

namespace Com.Melnodex.Onboarding.Facial.Presenter {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/facial/presenter/VideoSelfieContractor", DoNotGenerateAcw=true)]
	internal class IVideoSelfieContractorInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Per-instance global reference to the wrapped object's runtime class, unlike
		/// `java_class_ref`, which is the interface's class. It is zero once disposed.
		/// </summary>
		IntPtr class_ref;
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Returns the managed peer for `handle`, reusing one if it already exists; a zero handle
		/// yields null.
		/// </summary>
		public static global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor>(handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a wrong handle throws InvalidCastException
		/// naming both types before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.facial.presenter.VideoSelfieContractor"));
			return handle;
		}

		/// <summary>
		/// The global reference is deleted once and then zeroed, so a second Dispose skips the
		/// delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoSelfieContractorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one and then freed, so it stays
			// valid beyond the current JNI frame.
			IntPtr local_ref  = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static table shared by all invokers, bound to the interface's Java name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/facial/presenter/VideoSelfieContractor", typeof (IVideoSelfieContractorInvoker));
	}

}
