/*
 * Lets Java and managed code call each other through a one-method logout contract that returns a
 * boolean. For an object coming from Java, IAutoLogoutActionInvoker checks its type, keeps a
 * global reference to its class and forwards Logout by name and signature. For a managed
 * implementation, the connector string on Logout leads to GetLogoutHandler, whose delegate routes
 * Java's calls through n_Logout.
 */
using System;

using Android.Runtime;
using Java.Interop;

#nullable enable

namespace Com.Welremex.Welremexsdklib
{
	/// <summary>
	/// What the SDK runs to log the user out; Logout tells whether that worked.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.welremex.welremexsdklib']/interface[@name='AutoLogoutAction']"
	[global::Android.Runtime.Register ("com/welremex/welremexsdklib/AutoLogoutAction", "", "Com.Welremex.Welremexsdklib.IAutoLogoutActionInvoker")]
	public partial interface IAutoLogoutAction : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.welremex.welremexsdklib']/interface[@name='AutoLogoutAction']/method[@name='logout' and count(parameter)=0]"
		[global::Android.Runtime.Register ("logout", "()Z", "GetLogoutHandler:Com.Welremex.Welremexsdklib.IAutoLogoutActionInvoker, Com.Welremex.Welremexsdklib")]
		bool Logout ();
	}

	/// <summary>
	/// Wraps a Java object known only through the AutoLogoutAction interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/welremex/welremexsdklib/AutoLogoutAction", DoNotGenerateAcw=true)]
	internal partial class IAutoLogoutActionInvoker : global::Java.Lang.Object, IAutoLogoutAction
	{
		/// <summary>
		/// The table is keyed on the interface's Java name, so method lookups through it resolve
		/// against the interface.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/welremex/welremexsdklib/AutoLogoutAction", typeof (IAutoLogoutActionInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Holds a global reference to the wrapped object's concrete Java class, which this invoker
		/// owns: it is created in the constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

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

		public static IAutoLogoutAction? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAutoLogoutAction> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs before the base constructor stores the handle, so a wrong object is
			// rejected before any wrapper exists, and the error message names the object's actual
			// Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.welremex.welremexsdklib.AutoLogoutAction"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing the field after the delete makes a second Dispose skip the release rather
			// than delete the same reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAutoLogoutActionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference lasts only until the current JNI call returns, so it is promoted
			// to a global one for the invoker's lifetime and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_logout;
#pragma warning disable 0169
		static Delegate GetLogoutHandler ()
		{
			// The delegate is built on the first request and kept, so every registration reuses
			// the same one.
			if (cb_logout == null)
				cb_logout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Logout);
			return cb_logout;
		}
#pragma warning restore 0169

		static bool n_Logout (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the reference Java passed in owned by the caller, and the
			// managed object found for it handles the call.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.IAutoLogoutAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Logout ();
		}

		public unsafe bool Logout ()
		{
			const string __id = "logout.()Z";
			// The id joins the Java method name to its JNI signature, and null means the call
			// passes no arguments.
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}
	}
}
