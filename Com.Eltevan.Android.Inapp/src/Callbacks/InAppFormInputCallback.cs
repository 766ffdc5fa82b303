/*
 * Bridges the Java class com/eltevan/android/inapp/callbacks/InAppFormInputCallback to C#. Unlike
 * the other two callbacks, it derives directly from Java.Lang.Object and has a no-argument
 * constructor. Java reports the result through onSuccess, which takes no arguments, or through
 * onFail, which takes a java.util.ArrayList of InAppErrorModel that the connector wraps with
 * JavaList. InAppFormInputCallbackInvoker wraps Java-created instances and forwards both methods
 * to Java. It turns the managed list into a local JNI reference and deletes that reference after
 * the call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Eltevan.Android.Inapp.Models;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Callbacks
{
	/// <summary>
	/// The Java class already exists, so DoNotGenerateAcw = true prevents a Java wrapper from being
	/// emitted for this type.
	/// </summary>
	[Register("com/eltevan/android/inapp/callbacks/InAppFormInputCallback", DoNotGenerateAcw = true)]
	public abstract class InAppFormInputCallback : global::Java.Lang.Object
	{ 
		/// <summary>
		/// The JNI signature expects a java.util.ArrayList. The C# side sees it as an IList of
		/// InAppErrorModel.
		/// </summary>
		[Register("onFail", "(Ljava/util/ArrayList;)V", "GetOnFail_Ljava_util_ArrayList_Handler")]
		public abstract void OnFail (global::System.Collections.Generic.IList<Com.Eltevan.Android.Inapp.Models.InAppErrorModel> errorList);

		[Register("onSuccess", "()V", "GetOnSuccessHandler")]
		public abstract void OnSuccess ();

		/// <summary>
		/// Holds the onFail connector delegate, built the first time the runtime requests it.
		/// </summary>
		private static Delegate? cb_onFail_Ljava_util_ArrayList_;
#pragma warning disable 0169
		private static Delegate GetOnFail_Ljava_util_ArrayList_Handler ()
		{
			if (cb_onFail_Ljava_util_ArrayList_ == null)
				cb_onFail_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFail_Ljava_util_ArrayList_);
			return cb_onFail_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Java calls this for onFail. It resolves the managed peer and passes the list, wrapped as
		/// a JavaList, to the C# OnFail.
		/// </summary>
		static void n_OnFail_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorList)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Callbacks.InAppFormInputCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the list reference owned by the JNI caller.
			var errorList = global::Android.Runtime.JavaList<Com.Eltevan.Android.Inapp.Models.InAppErrorModel>.FromJniHandle (native_errorList, JniHandleOwnership.DoNotTransfer);
			__this.OnFail (errorList);
		}

		/// <summary>
		/// Delegate cache for the argument-free onSuccess.
		/// </summary>
		private static Delegate? cb_onSuccess;

		private static Delegate GetOnSuccessHandler ()
		{
			// The delegate takes only two pointers, the JNI environment and the Java this, because
			// onSuccess has no parameters.
			if (cb_onSuccess == null)
				cb_onSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSuccess);
			return cb_onSuccess;
		}

		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
		{
			// The ! assumes a managed peer exists for the Java object that made the call.
			global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Callbacks.InAppFormInputCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnSuccess ();
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI class handle of InAppFormInputCallback.
		/// </summary>
		internal static IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		/// <summary>
		/// With ThresholdType, this tells the runtime which Java class and managed type this
		/// binding represents, for comparison with an object's actual type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// Used by every member of this class to resolve the __id keys against the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppFormInputCallback", typeof (InAppFormInputCallback));

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether the wrapper owns it.
		/// </summary>
		protected InAppFormInputCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='InAppFormInputCallback']/constructor[@name='InAppFormInputCallback' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe InAppFormInputCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already bound means the Java object exists and this is its managed
			// peer, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type. null is passed because the "()V"
			// constructor takes no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Binds the handle before the Java constructor runs, so callbacks made during
			// construction find this peer. TransferLocalRef hands the local reference to this
			// wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// Concrete subclass under the same Java name, so Java-created instances can be wrapped in C#.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/InAppFormInputCallback", DoNotGenerateAcw=true)]
	internal class InAppFormInputCallbackInvoker : InAppFormInputCallback {

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// Member table tied to the invoker type, used by both overrides below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/InAppFormInputCallback", typeof (InAppFormInputCallbackInvoker));
		
		public InAppFormInputCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[Register ("onFail", "(Ljava/util/ArrayList;)V", "GetOnFail_Ljava_util_ArrayList_Handler")]
		public override unsafe void OnFail (global::System.Collections.Generic.IList<Com.Eltevan.Android.Inapp.Models.InAppErrorModel> errorList)
		{
			const string __id = "onFail.(Ljava/util/ArrayList;)V";
			// Creates a local JNI reference for the managed list, which the finally block must
			// release.
			IntPtr native_errorList = global::Android.Runtime.JavaList<Com.Eltevan.Android.Inapp.Models.InAppErrorModel>.ToLocalJniHandle (errorList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_errorList);
				// Virtual Java call, so the Java object's own onFail implementation receives the
				// list.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference created above even if the call throws, so repeated
				// calls do not build up local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorList);
				global::System.GC.KeepAlive (errorList);
			}
		}

		[Register ("onSuccess", "()V", "GetOnSuccessHandler")]
		public override unsafe void OnSuccess ()
		{
			const string __id = "onSuccess.()V";
			// Passes null arguments because onSuccess takes none. The call is virtual, so the Java
			// object's own implementation runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}
	}
}
