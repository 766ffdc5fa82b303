using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Eltevan.Android.Push.Callbacks
{
	/// <summary>
	/// <para>Callback for when Eltevan SDK is correctly registered get called the method onEltevanInitialized and if there is an error and the SDK is not correctly registered show the get called method onErrorInitializedonEltevanInitialized. </para>
	/// </summary>
	/// <remarks>
	///   <para>Callback for when Eltevan SDK is correctly registered get called the method onEltevanInitialized and if there is an error and the SDK is not correctly registered show the get called method onErrorInitializedonEltevanInitialized.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/eltevan/android/push/callbacks/InitCallBack", DoNotGenerateAcw=true)]
	public class InitCallBack : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, resolved through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class that pairs with ThresholdType below.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ThresholdType lets the interop layer tell this class from a managed subclass. When a
		/// subclass overrides a method and calls base, the call goes to the Java implementation
		/// non-virtually instead of looping back into the override.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one passed in from Java. No new Java
		/// instance is created, and transfer says whether this wrapper takes over the reference.
		/// </summary>
		protected InitCallBack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_onErrorInitialized_Lcom_eltevan_android_commons_models_ErrorModel_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on OnErrorInitialized(ErrorModel) names this getter, and Java's
		/// calls to that method arrive through the delegate it returns. The delegate is built on
		/// first request and then reused.
		/// </summary>
		static Delegate GetOnErrorInitialized_Lcom_eltevan_android_commons_models_ErrorModel_Handler ()
		{
			if (cb_onErrorInitialized_Lcom_eltevan_android_commons_models_ErrorModel_ == null)
				cb_onErrorInitialized_Lcom_eltevan_android_commons_models_ErrorModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnErrorInitialized_Lcom_eltevan_android_commons_models_ErrorModel_);
			return cb_onErrorInitialized_Lcom_eltevan_android_commons_models_ErrorModel_;
		}

		/// <summary>
		/// Entry point from Java. Both references still belong to the Java caller, hence
		/// DoNotTransfer. The ! on __this only quiets the nullable warning and adds no check.
		/// </summary>
		static void n_OnErrorInitialized_Lcom_eltevan_android_commons_models_ErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorModel)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.InitCallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var errorModel = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Commons.Models.ErrorModel> (native_errorModel, JniHandleOwnership.DoNotTransfer);
			__this.OnErrorInitialized (errorModel);
		}
#pragma warning restore 0169

		static Delegate? cb_onErrorInitialized_ILjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same scheme for the (int, String, String) overload. The two overloads are told apart
		/// only by their JNI signatures.
		/// </summary>
		static Delegate GetOnErrorInitialized_ILjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onErrorInitialized_ILjava_lang_String_Ljava_lang_String_ == null)
				cb_onErrorInitialized_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_OnErrorInitialized_ILjava_lang_String_Ljava_lang_String_);
			return cb_onErrorInitialized_ILjava_lang_String_Ljava_lang_String_;
		}

		static void n_OnErrorInitialized_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int errorId, IntPtr native_errorMessage, IntPtr native_descriptionMessage)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.InitCallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both strings are copied into managed strings, and the ! adds no null check, so the
			// override may still see null.
			var errorMessage = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer)!;
			var descriptionMessage = JNIEnv.GetString (native_descriptionMessage, JniHandleOwnership.DoNotTransfer)!;
			__this.OnErrorInitialized (errorId, errorMessage, descriptionMessage);
		}
#pragma warning restore 0169

		static Delegate? cb_onEltevanInitialized_arrayLcom_eltevan_android_push_models_Permission_Lcom_eltevan_android_push_models_Device_;
#pragma warning disable 0169
		static Delegate GetOnEltevanInitialized_arrayLcom_eltevan_android_push_models_Permission_Lcom_eltevan_android_push_models_Device_Handler ()
		{
			if (cb_onEltevanInitialized_arrayLcom_eltevan_android_push_models_Permission_Lcom_eltevan_android_push_models_Device_ == null)
				cb_onEltevanInitialized_arrayLcom_eltevan_android_push_models_Permission_Lcom_eltevan_android_push_models_Device_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnEltevanInitialized_arrayLcom_eltevan_android_push_models_Permission_Lcom_eltevan_android_push_models_Device_);
			return cb_onEltevanInitialized_arrayLcom_eltevan_android_push_models_Permission_Lcom_eltevan_android_push_models_Device_;
		}

		static void n_OnEltevanInitialized_arrayLcom_eltevan_android_push_models_Permission_Lcom_eltevan_android_push_models_Device_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissions, IntPtr native_device)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.InitCallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a new managed array, so the handler works on a copy
			// and not on the Java array itself.
			var permissions = (Com.Eltevan.Android.Push.Models.Permission[]?)JNIEnv.GetArray (native_permissions, JniHandleOwnership.DoNotTransfer, typeof (Com.Eltevan.Android.Push.Models.Permission));
			var device = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Models.Device> (native_device, JniHandleOwnership.DoNotTransfer);
			__this.OnEltevanInitialized (permissions!, device);
			// Whatever the handler stored into the copy is written back to the Java array before
			// returning. A null array skips this step, and the handler then gets null despite the
			// ! on the argument.
			if (permissions != null)
				JNIEnv.CopyArray (permissions, native_permissions);
		}
#pragma warning restore 0169

		static Delegate? cb_onNewUserRegistered_Lcom_eltevan_android_push_models_Device_;
#pragma warning disable 0169
		static Delegate GetOnNewUserRegistered_Lcom_eltevan_android_push_models_Device_Handler ()
		{
			if (cb_onNewUserRegistered_Lcom_eltevan_android_push_models_Device_ == null)
				cb_onNewUserRegistered_Lcom_eltevan_android_push_models_Device_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnNewUserRegistered_Lcom_eltevan_android_push_models_Device_);
			return cb_onNewUserRegistered_Lcom_eltevan_android_push_models_Device_;
		}

		static void n_OnNewUserRegistered_Lcom_eltevan_android_push_models_Device_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.InitCallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var device = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Models.Device> (native_device, JniHandleOwnership.DoNotTransfer);
			__this.OnNewUserRegistered (device);
		}
#pragma warning restore 0169

		static Delegate? cb_showError_Lcom_eltevan_android_push_models_PushErrorModel_;
#pragma warning disable 0169
		static Delegate GetShowError_Lcom_eltevan_android_push_models_PushErrorModel_Handler ()
		{
			if (cb_showError_Lcom_eltevan_android_push_models_PushErrorModel_ == null)
				cb_showError_Lcom_eltevan_android_push_models_PushErrorModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowError_Lcom_eltevan_android_push_models_PushErrorModel_);
			return cb_showError_Lcom_eltevan_android_push_models_PushErrorModel_;
		}

		static void n_ShowError_Lcom_eltevan_android_push_models_PushErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushErrorModel)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.InitCallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var pushErrorModel = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Models.PushErrorModel> (native_pushErrorModel, JniHandleOwnership.DoNotTransfer);
			__this.ShowError (pushErrorModel);
		}
#pragma warning restore 0169

		/// <param name="context">The <c>context</c> value if of the Android context.</param>
		/// <summary>
		///   <para>Creates a the new Callback implementation with the needed context</para>
		/// </summary>
		/// <remarks>
		///   <para>Creates a the new Callback implementation with the needed context</para>
		/// </remarks>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InitCallBack (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created this object and then asked for its managed
			// peer, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Start, SetHandle, Finish must run in this order. GetType() is used instead of
				// typeof(InitCallBack) so that a managed subclass gets its own Java class. The
				// handle is bound before FinishCreateInstance runs the Java constructor, so
				// callbacks made from that constructor already find this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper, and with it its handle, alive until the Java call has
				// returned.
				GC.KeepAlive (context);
			}
		}

		/// <param name="errorModel">a <see cref="T:Com.Eltevan.Android.Commons.Models.ErrorModel" /> model with the information of the error</param>
		/// <summary>
		///   <para>Get called when the sdk is uninitialized due to an error during the boot of the eltevan SDK</para>
		/// </summary>
		/// <remarks>
		///   <para>Get called when the sdk is uninitialized due to an error during the boot of the eltevan SDK</para>
		/// </remarks>
		[global::Android.Runtime.Register ("onErrorInitialized", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnErrorInitialized_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
		public virtual unsafe void OnErrorInitialized (global::Com.Eltevan.Android.Commons.Models.ErrorModel? errorModel)
		{
			// Calls the Java implementation. A managed override that calls base ends up here.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorModel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onErrorInitialized.(Lcom/eltevan/android/commons/models/ErrorModel;)V", this, __args);
			} finally {
				GC.KeepAlive (errorModel);
			}
		}

		/// <param name="errorId">integer with the id of the error</param>
		/// <param name="errorMessage">a <see cref="T:System.String" /> with a little message </param>
		/// <param name="descriptionMessage">a <see cref="T:System.String" /> with the description of the error</param>
		/// <summary>
		///   <para> Get called when the sdk is uninitialized due to an error during the boot of the eltevan SDK</para>
		/// </summary>
		/// <remarks>
		///   <para> Get called when the sdk is uninitialized due to an error during the boot of the eltevan SDK</para>
		/// </remarks>
		[global::Android.Runtime.Register ("onErrorInitialized", "(ILjava/lang/String;Ljava/lang/String;)V", "GetOnErrorInitialized_ILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void OnErrorInitialized (int errorId, string? errorMessage, string? descriptionMessage)
		{
			// Each string becomes a JNI local reference owned by this method. The finally block
			// frees both even if the Java call throws, since the table of local references is
			// limited.
			IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
			IntPtr native_descriptionMessage = JNIEnv.NewString (descriptionMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (errorId);
				__args [1] = new JniArgumentValue (native_errorMessage);
				__args [2] = new JniArgumentValue (native_descriptionMessage);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onErrorInitialized.(ILjava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_errorMessage);
				JNIEnv.DeleteLocalRef (native_descriptionMessage);
			}
		}

		/// <param name="permissions">an <see cref="T:Com.Eltevan.Android.Push.Models.Permission" /> array with the permissions that are necesary for this SDK</param>
		/// <param name="device">a <see cref="T:Com.Eltevan.Android.Push.Models.Device" /> with the device information</param>
		/// <summary>
		///   <para> Get called when the sdk is correctly initialized and give the necessary permissions for this SDK and the device generated by this library</para>
		/// </summary>
		/// <remarks>
		///   <para> Get called when the sdk is correctly initialized and give the necessary permissions for this SDK and the device generated by this library</para>
		/// </remarks>
		[global::Android.Runtime.Register ("onEltevanInitialized", "([Lcom/eltevan/android/push/models/Permission;Lcom/eltevan/android/push/models/Device;)V", "GetOnEltevanInitialized_arrayLcom_eltevan_android_push_models_Permission_Lcom_eltevan_android_push_models_Device_Handler")]
		public virtual unsafe void OnEltevanInitialized (global::Com.Eltevan.Android.Push.Models.Permission?[]? permissions, global::Com.Eltevan.Android.Push.Models.Device? device)
		{
			// The managed array is copied into a new Java array only for the length of this call.
			IntPtr native_permissions = JNIEnv.NewArray (permissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_permissions);
				__args [1] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onEltevanInitialized.([Lcom/eltevan/android/push/models/Permission;Lcom/eltevan/android/push/models/Device;)V", this, __args);
			} finally {
				// Changes the Java method made to the array elements are copied back into the
				// caller's managed array before the local reference is freed. With a null array
				// nothing is copied back.
				if (permissions != null) {
					JNIEnv.CopyArray (native_permissions, permissions);
					JNIEnv.DeleteLocalRef (native_permissions);
				}

				GC.KeepAlive (permissions);
				GC.KeepAlive (device);
			}
		}

		/// <param name="device">a <see cref="T:Com.Eltevan.Android.Push.Models.Device" /> with the information of the device that has been registered</param>
		/// <summary>
		///   <para> Here will get called if the sdk get called that's a new users has been registered</para>
		/// </summary>
		/// <remarks>
		///   <para> Here will get called if the sdk get called that's a new users has been registered</para>
		/// </remarks>
		[global::Android.Runtime.Register ("onNewUserRegistered", "(Lcom/eltevan/android/push/models/Device;)V", "GetOnNewUserRegistered_Lcom_eltevan_android_push_models_Device_Handler")]
		public virtual unsafe void OnNewUserRegistered (global::Com.Eltevan.Android.Push.Models.Device? device)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onNewUserRegistered.(Lcom/eltevan/android/push/models/Device;)V", this, __args);
			} finally {
				GC.KeepAlive (device);
			}
		}

		/// <param name="pushErrorModel">a <see cref="T:Com.Eltevan.Android.Push.Models.PushErrorModel" /> error model with the information of the error</param>
		/// <summary>
		///   <para> here will get the general error that could happened during the initialization of the SDK</para>
		/// </summary>
		/// <remarks>
		///   <para> here will get the general error that could happened during the initialization of the SDK</para>
		/// </remarks>
		[global::Android.Runtime.Register ("showError", "(Lcom/eltevan/android/push/models/PushErrorModel;)V", "GetShowError_Lcom_eltevan_android_push_models_PushErrorModel_Handler")]
		public virtual unsafe void ShowError (global::Com.Eltevan.Android.Push.Models.PushErrorModel? pushErrorModel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((pushErrorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushErrorModel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showError.(Lcom/eltevan/android/push/models/PushErrorModel;)V", this, __args);
			} finally {
				GC.KeepAlive (pushErrorModel);
			}
		}

		/// <summary>
		/// The single peer-members object for this class. Every method lookup uses its class name
		/// and the signature strings above, so both must match the Java class exactly.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/callbacks/InitCallBack", typeof (InitCallBack));
	}
}
