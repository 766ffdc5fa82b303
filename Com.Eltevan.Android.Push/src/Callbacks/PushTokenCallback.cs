/*
 * Lets managed code receive the result of a push-token request through the Java class
 * com/eltevan/android/push/callbacks/PushTokenCallback. A managed subclass overrides OnSuccess and
 * OnError. When Java calls onSuccess or onError, the static n_ methods find the managed peer of
 * the Java object and forward the call to those overrides. Each Get...Handler builds its JNI
 * delegate once and keeps it in a static field shared by all instances. PushTokenCallbackInvoker
 * handles the other direction: it wraps a Java-created instance so that managed calls to OnSuccess
 * or OnError run the Java object's own implementation.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Eltevan.Android.Push.Callbacks
{
	/// <summary>
	/// <para>Called to retrieve the push token generated </para>
	/// </summary>
	/// <remarks>
	///   <para>Called to retrieve the push token generated </para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/eltevan/android/push/callbacks/PushTokenCallback", DoNotGenerateAcw=true)]
	public abstract class PushTokenCallback : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI handle of the Java class, which the static _members table resolves from
		/// the class name given to XAPeerMembers.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the same static table used below to look up constructor and method IDs
		/// from their JNI signature strings.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The class handle and the managed type below both come from _members, so they always
			// describe the same Java class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer tells whether this peer takes over the reference
		/// (for example TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected PushTokenCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Null until the runtime first asks for the onError handler; from then on every instance
		/// reuses the cached delegate.
		/// </summary>
		static Delegate? cb_onError_Lcom_eltevan_android_push_models_PushErrorModel_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on OnError, so the runtime calls it when it binds the
		/// Java onError method to native code.
		/// </summary>
		static Delegate GetOnError_Lcom_eltevan_android_push_models_PushErrorModel_Handler ()
		{
			if (cb_onError_Lcom_eltevan_android_push_models_PushErrorModel_ == null)
				cb_onError_Lcom_eltevan_android_push_models_PushErrorModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_eltevan_android_push_models_PushErrorModel_);
			return cb_onError_Lcom_eltevan_android_push_models_PushErrorModel_;
		}

		/// <summary>
		/// Entry point from Java. The JNI environment, the Java this and the argument are converted
		/// with DoNotTransfer, so the local references stay with the Java caller. The ! only
		/// silences the nullable warning and checks nothing at run time.
		/// </summary>
		static void n_OnError_Lcom_eltevan_android_push_models_PushErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushErrorModel)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.PushTokenCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var pushErrorModel = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Models.PushErrorModel> (native_pushErrorModel, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so it runs the subclass's override, or the invoker's when the Java
			// object has no managed subclass.
			__this.OnError (pushErrorModel);
		}
#pragma warning restore 0169

		/// <param name="pushErrorModel">a <see cref="T:Com.Eltevan.Android.Push.Models.PushErrorModel" /> with the push registration error</param>
		[global::Android.Runtime.Register ("onError", "(Lcom/eltevan/android/push/models/PushErrorModel;)V", "GetOnError_Lcom_eltevan_android_push_models_PushErrorModel_Handler")]
		public abstract void OnError (global::Com.Eltevan.Android.Push.Models.PushErrorModel? pushErrorModel);

		/// <summary>
		/// Cached delegate for onSuccess, built on first use by the handler method below.
		/// </summary>
		static Delegate? cb_onSuccess_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Ljava_lang_String_Handler ()
		{
			if (cb_onSuccess_Ljava_lang_String_ == null)
				cb_onSuccess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Ljava_lang_String_);
			return cb_onSuccess_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns the Java string handle into a .NET string before calling the override; the Java
		/// reference itself is left untouched.
		/// </summary>
		static void n_OnSuccess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.PushTokenCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess (token);
		}
#pragma warning restore 0169

		/// <param name="token">a <see cref="T:System.String" /> with the push token retrieved</param>
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler")]
		public abstract void OnSuccess (string? token);

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.push.callbacks']/class[@name='PushTokenCallback']/constructor[@name='PushTokenCallback' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PushTokenCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is non-zero only if this object is already bound to a Java instance;
			// returning here keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			// Passes GetType(), the run-time type of the subclass, so the Java object created
			// matches the actual managed type.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the new handle before FinishCreateInstance completes construction. The peer is
			// then already registered if the Java side calls back during construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/callbacks/PushTokenCallback", typeof (PushTokenCallback));
	}

	/// <summary>
	/// Registered under the same Java class name. The runtime uses it to wrap a Java instance of
	/// this abstract class that has no managed subclass of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/push/callbacks/PushTokenCallback", DoNotGenerateAcw=true)]
	internal class PushTokenCallbackInvoker : PushTokenCallback {

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports PushTokenCallbackInvoker as the managed type, using its own _members table.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Public so the runtime can build a wrapper directly from a Java handle and an ownership
		/// mode.
		/// </summary>
		public PushTokenCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::Android.Runtime.Register ("onError", "(Lcom/eltevan/android/push/models/PushErrorModel;)V", "GetOnError_Lcom_eltevan_android_push_models_PushErrorModel_Handler")]
		public override unsafe void OnError (global::Com.Eltevan.Android.Push.Models.PushErrorModel? pushErrorModel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null error model is sent to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((pushErrorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushErrorModel).Handle);
				// The method is abstract on the managed side, so the call always goes to the Java
				// object's own implementation.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onError.(Lcom/eltevan/android/push/models/PushErrorModel;)V", this, __args);
			} finally {
				// Keeps pushErrorModel reachable until the Java call returns, so its handle stays
				// valid during the call.
				GC.KeepAlive (pushErrorModel);
			}
		}

		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/String;)V", "GetOnSuccess_Ljava_lang_String_Handler")]
		public override unsafe void OnSuccess (string? token)
		{
			// Creates a local Java string reference that belongs to this method.
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_token);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSuccess.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the local reference in finally, so it is freed even if the Java call
				// throws and references do not build up over repeated calls.
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		/// <summary>
		/// A separate table keyed to the invoker type but pointing at the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/callbacks/PushTokenCallback", typeof (PushTokenCallbackInvoker));
	}
}
