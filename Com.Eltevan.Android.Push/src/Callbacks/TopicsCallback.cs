/*
 * Gives managed code the Java class TopicsCallback, which extends BaseCallback, so it can receive
 * topic results. Java calls to onSuccess with a Topic array, onSuccess with a JSONObject, and
 * showError enter through static n_ methods. These methods look up the managed peer and call the
 * matching virtual or abstract method. A subclass must implement the array overload. The
 * JSONObject overload and ShowError can be overridden; their default bodies call back into the
 * Java implementation. Each handler delegate is built once and cached in a static field.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Eltevan.Android.Push.Callbacks
{
	[global::Android.Runtime.Register ("com/eltevan/android/push/callbacks/TopicsCallback", DoNotGenerateAcw=true)]
	public abstract class TopicsCallback : global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback {
		/// <summary>
		/// Declared new to hide the inherited class_ref, so this one returns TopicsCallback's own
		/// Java class rather than BaseCallback's.
		/// </summary>
		internal new static IntPtr class_ref {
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

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, with transfer deciding who owns the reference.
		/// </summary>
		protected TopicsCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_onSuccess_arrayLcom_eltevan_android_push_models_Topic_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the abstract array overload, so the runtime binds
		/// onSuccess([Topic) through it.
		/// </summary>
		static Delegate GetOnSuccess_arrayLcom_eltevan_android_push_models_Topic_Handler ()
		{
			if (cb_onSuccess_arrayLcom_eltevan_android_push_models_Topic_ == null)
				cb_onSuccess_arrayLcom_eltevan_android_push_models_Topic_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_arrayLcom_eltevan_android_push_models_Topic_);
			return cb_onSuccess_arrayLcom_eltevan_android_push_models_Topic_;
		}

		static void n_OnSuccess_arrayLcom_eltevan_android_push_models_Topic_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.TopicsCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed Topic array. The null check below covers a
			// null Java array.
			var p0 = (Com.Eltevan.Android.Push.Models.Topic[]?)JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (Com.Eltevan.Android.Push.Models.Topic));
			// The ! only quiets the compiler, so an override can still receive null here.
			__this.OnSuccess (p0!);
			// Writes the elements back into the Java array after the override runs, so elements it
			// replaced are seen by the Java caller. The copy-back is skipped when the array is
			// null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <param name="p0">an array of <see cref="T:Com.Eltevan.Android.Push.Models.Topic" /> with the topics returned</param>
		[global::Android.Runtime.Register ("onSuccess", "([Lcom/eltevan/android/push/models/Topic;)V", "GetOnSuccess_arrayLcom_eltevan_android_push_models_Topic_Handler")]
		public abstract void OnSuccess (global::Com.Eltevan.Android.Push.Models.Topic?[] p0);

		static Delegate? cb_onSuccess_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onSuccess_Lorg_json_JSONObject_ == null)
				cb_onSuccess_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Lorg_json_JSONObject_);
			return cb_onSuccess_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Entry point for onSuccess with a JSONObject; the argument peer is fetched without taking
		/// ownership of the reference.
		/// </summary>
		static void n_OnSuccess_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.TopicsCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var json = global::Java.Lang.Object.GetObject<Org.Json.JSONObject> (native_json, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (json);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the BaseCallback method so this class's own method ID is used.
		/// </summary>
		[global::Android.Runtime.Register ("onSuccess", "(Lorg/json/JSONObject;)V", "GetOnSuccess_Lorg_json_JSONObject_Handler")]
		public override unsafe void OnSuccess (global::Org.Json.JSONObject? json)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				// InvokeVirtualVoidMethod compares the peer's type with this type. A subclass
				// calling base.OnSuccess therefore reaches the Java implementation rather than
				// looping back into its own override.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onSuccess.(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Keeps json alive until the Java call returns.
				GC.KeepAlive (json);
			}
		}

		static Delegate? cb_showError_Lcom_eltevan_android_push_models_PushErrorModel_;
#pragma warning disable 0169
		static Delegate GetShowError_Lcom_eltevan_android_push_models_PushErrorModel_Handler ()
		{
			if (cb_showError_Lcom_eltevan_android_push_models_PushErrorModel_ == null)
				cb_showError_Lcom_eltevan_android_push_models_PushErrorModel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowError_Lcom_eltevan_android_push_models_PushErrorModel_);
			return cb_showError_Lcom_eltevan_android_push_models_PushErrorModel_;
		}

		/// <summary>
		/// Forwards a Java showError call to the managed ShowError, which a subclass may override.
		/// </summary>
		static void n_ShowError_Lcom_eltevan_android_push_models_PushErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushErrorModel)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Callbacks.TopicsCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var pushErrorModel = global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Push.Models.PushErrorModel> (native_pushErrorModel, JniHandleOwnership.DoNotTransfer);
			__this.ShowError (pushErrorModel);
		}
#pragma warning restore 0169

		/// <param name="pushErrorModel">a <see cref="T:Com.Eltevan.Android.Push.Models.PushErrorModel" /> error model that contains the information of the error happened</param>
		/// <summary>
		///   <para> By default show a crouton with the error showed. Can be override.</para>
		/// </summary>
		/// <remarks>
		///   <para> By default show a crouton with the error showed. Can be override.</para>
		/// </remarks>
		[global::Android.Runtime.Register ("showError", "(Lcom/eltevan/android/push/models/PushErrorModel;)V", "GetShowError_Lcom_eltevan_android_push_models_PushErrorModel_Handler")]
		public virtual unsafe void ShowError (global::Com.Eltevan.Android.Push.Models.PushErrorModel? pushErrorModel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((pushErrorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushErrorModel).Handle);
				// Without an override, this runs the Java implementation of showError.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showError.(Lcom/eltevan/android/push/models/PushErrorModel;)V", this, __args);
			} finally {
				GC.KeepAlive (pushErrorModel);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.push.callbacks']/class[@name='TopicsCallback']/constructor[@name='TopicsCallback' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TopicsCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the object is already bound to a Java instance, so no second Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Binds the handle before construction finishes, so callbacks made during construction
			// find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Static table shared by all instances. It resolves the Java class from the class name and
		/// caches constructor and method IDs.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Naming is consistent with Android Java API naming")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/callbacks/TopicsCallback", typeof (TopicsCallback));
	}
}
