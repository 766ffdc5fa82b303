/*
 * Bridges a Java callback class into .NET in both directions. Java calls into a managed subclass
 * through a chain of three pieces. The runtime calls the handler method named in each Register
 * attribute. That handler lazily builds and caches a delegate over a static n_ method. The n_
 * method turns the raw JNI handles into managed wrappers and calls the abstract member that the
 * subclass overrides. GetInAppCallbackInvoker runs the other way: it wraps a Java object of this
 * class and forwards each abstract member to the Java method through JNI. Every piece shares one
 * static JniPeerMembers per type, which holds the class and method lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Eltevan.Android.Inapp.Callbacks
{
	/// <summary>
	/// DoNotGenerateAcw=true stops a Java wrapper class from being emitted for this type, because
	/// the named Java class already exists and is bound rather than created here.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/GetInAppCallback", DoNotGenerateAcw=true)]
	public abstract class GetInAppCallback : global::Java.Lang.Object
	{
		/// <summary>
		/// This is shared by all instances and holds the JNI class reference and the cached method
		/// IDs for the Java class. Passing typeof(GetInAppCallback) records which managed type is
		/// the direct binding of that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/GetInAppCallback", typeof (GetInAppCallback));

		/// <summary>
		/// This is the raw JNI handle of the Java class, taken from the same cached lookup as
		/// _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The override makes member lookups made through this object use this class's table
		/// instead of the base Java.Lang.Object table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This reports this binding's Java class handle to the runtime's peer machinery. It reads
		/// from the same source as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This reports the managed type recorded in _members, which is GetInAppCallback here and
		/// the invoker type in GetInAppCallbackInvoker.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer decides
		/// whether the new peer takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected GetInAppCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The cached native delegate for didClickOut stays null until the runtime first asks for
		/// it. Being static, it is shared across all instances and subclasses.
		/// </summary>
		static Delegate? cb_didClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this when it registers the Java didClickOut native method. The
		/// delegate is built on the first call and reused on every later call. The cast fixes the
		/// shape as the JNI environment, the receiver, and two object references, returning void.
		/// </summary>
		static Delegate GetDidClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler ()
		{
			if (cb_didClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ == null)
				cb_didClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DidClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_);
			return cb_didClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		}

		/// <summary>
		/// Java enters managed code here when didClickOut is called on the Java side of a managed
		/// subclass.
		/// </summary>
		static void n_DidClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp, IntPtr native_errorModel)
		{
			// DoNotTransfer leaves ownership of these JNI references with the Java caller, so the
			// wrappers never delete them. The ! operators only silence nullable warnings. A null
			// Java argument arrives as a null wrapper and is passed on unchanged, so overrides can
			// receive null despite the non-nullable parameter types.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Callbacks.GetInAppCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer)!;
			var errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel> (native_errorModel, JniHandleOwnership.DoNotTransfer)!;
			// The virtual call lands in the managed subclass's override of DidClickOut.
			__this.DidClickOut (inApp!, errorModel!);
		}

		/// <summary>
		/// This is the cached delegate for didDismissForever, following the same lazy pattern as
		/// didClickOut.
		/// </summary>
		static Delegate? cb_didDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		/// <summary>
		/// It is built once on first request, with the same two-object signature as didClickOut.
		/// </summary>
		static Delegate GetDidDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler ()
		{
			if (cb_didDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ == null)
				cb_didDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DidDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_);
			return cb_didDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		}

		/// <summary>
		/// It converts the receiver and both arguments without taking ownership, then dispatches to
		/// the DidDismissForever override.
		/// </summary>
		static void n_DidDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp, IntPtr native_errorModel)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Callbacks.GetInAppCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer)!;
			var errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel> (native_errorModel, JniHandleOwnership.DoNotTransfer)!;
			__this.DidDismissForever (inApp!, errorModel!);
		}

		/// <summary>
		/// This is the cached delegate for didExpired.
		/// </summary>
		static Delegate? cb_didExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		/// <summary>
		/// The handler is marked obsolete because it leads to the obsolete DidExpired. It still has
		/// to exist so that Java calls to didExpired reach managed overrides.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetDidExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler ()
		{
			if (cb_didExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ == null)
				cb_didExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DidExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_);
			return cb_didExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		}

		/// <summary>
		/// This is the same unwrap-and-dispatch step as the other two-argument callbacks, aimed at
		/// DidExpired.
		/// </summary>
		[global::System.Obsolete]
		static void n_DidExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp, IntPtr native_errorModel)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Callbacks.GetInAppCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer)!;
			var errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel> (native_errorModel, JniHandleOwnership.DoNotTransfer)!;
			__this.DidExpired (inApp!, errorModel!);
		}

		/// <summary>
		/// This is the cached delegate for didFound, which takes only one object argument.
		/// </summary>
		static Delegate? cb_didFound_Lcom_eltevan_android_inapp_models_InApp_;
		/// <summary>
		/// The cast to the PPL variant matches one object reference after the environment and
		/// receiver, one fewer than the two-argument callbacks.
		/// </summary>
		static Delegate GetDidFound_Lcom_eltevan_android_inapp_models_InApp_Handler ()
		{
			if (cb_didFound_Lcom_eltevan_android_inapp_models_InApp_ == null)
				cb_didFound_Lcom_eltevan_android_inapp_models_InApp_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DidFound_Lcom_eltevan_android_inapp_models_InApp_);
			return cb_didFound_Lcom_eltevan_android_inapp_models_InApp_;
		}

		/// <summary>
		/// Only the receiver and the single InApp are unwrapped. A null Java argument reaches
		/// DidFound as null.
		/// </summary>
		static void n_DidFound_Lcom_eltevan_android_inapp_models_InApp_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Callbacks.GetInAppCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer)!;
			__this.DidFound (inApp!);
		}

		/// <summary>
		/// This is the cached delegate for didShowManyTimes.
		/// </summary>
		static Delegate? cb_didShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		/// <summary>
		/// It is built lazily with the same two-object shape as didClickOut.
		/// </summary>
		static Delegate GetDidShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler ()
		{
			if (cb_didShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ == null)
				cb_didShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DidShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_);
			return cb_didShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_;
		}

		/// <summary>
		/// It unwraps the receiver and both arguments, then calls the DidShowManyTimes override.
		/// </summary>
		static void n_DidShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inApp, IntPtr native_errorModel)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Callbacks.GetInAppCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer)!;
			var errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel> (native_errorModel, JniHandleOwnership.DoNotTransfer)!;
			__this.DidShowManyTimes (inApp!, errorModel!);
		}

		/// <summary>
		/// This is the cached delegate for notFound, which takes no arguments.
		/// </summary>
		static Delegate? cb_notFound;
		/// <summary>
		/// The PP variant carries only the JNI environment and the receiver.
		/// </summary>
		static Delegate GetNotFoundHandler ()
		{
			if (cb_notFound == null)
				cb_notFound = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NotFound);
			return cb_notFound;
		}

		/// <summary>
		/// Only the receiver needs resolving before NotFound is called.
		/// </summary>
		static void n_NotFound (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Callbacks.GetInAppCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NotFound ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']"
		[Register (".ctor", "()V", "")]
		public unsafe GetInAppCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when this managed object is being attached to a Java
			// object that exists already. Creating another Java instance in that case would leave
			// two Java objects claiming one managed peer.
			if (Handle != IntPtr.Zero)
				return;

			// This is the JNI signature of the parameterless Java constructor, used for both the
			// creation and the completion step.
			const string __id = "()V";
			// The actual runtime type is passed, not GetInAppCallback, so that a managed subclass
			// gets its own Java counterpart class instantiated.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The returned local reference is handed over to this object. TransferLocalRef lets
			// the peer replace it with its own reference and release the local one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// The handle is already bound when construction is completed here. Callbacks made
			// while the Java constructor runs can therefore find this managed peer.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='didClickOut' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.models.InApp'] and parameter[2][@type='com.eltevan.android.inapp.models.InAppErrorModel']]"
		[Register ("didClickOut", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		public abstract void DidClickOut (global::Com.Eltevan.Android.Inapp.Models.InApp inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel errorModel);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='didDismissForever' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.models.InApp'] and parameter[2][@type='com.eltevan.android.inapp.models.InAppErrorModel']]"
		[Register ("didDismissForever", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		public abstract void DidDismissForever (global::Com.Eltevan.Android.Inapp.Models.InApp inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel errorModel);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='didExpired' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.models.InApp'] and parameter[2][@type='com.eltevan.android.inapp.models.InAppErrorModel']]"
		[Register ("didExpired", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		[global::System.Obsolete ("deprecated")]
		public abstract void DidExpired (global::Com.Eltevan.Android.Inapp.Models.InApp inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel errorModel);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='didFound' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InApp']]"
		[Register ("didFound", "(Lcom/eltevan/android/inapp/models/InApp;)V", "GetDidFound_Lcom_eltevan_android_inapp_models_InApp_Handler")]
		public abstract void DidFound (global::Com.Eltevan.Android.Inapp.Models.InApp inApp);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='didShowManyTimes' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.models.InApp'] and parameter[2][@type='com.eltevan.android.inapp.models.InAppErrorModel']]"
		[Register ("didShowManyTimes", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		public abstract void DidShowManyTimes (global::Com.Eltevan.Android.Inapp.Models.InApp inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel errorModel);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='notFound' and count(parameter)=0]"
		[Register ("notFound", "()V", "GetNotFoundHandler")]
		public abstract void NotFound ();
	}

	/// <summary>
	/// This concrete subclass lets managed code hold a Java object of this abstract class that has
	/// no managed subclass of its own. It is registered under the same Java name and has no Java
	/// wrapper generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/GetInAppCallback", DoNotGenerateAcw=true)]
	internal class GetInAppCallbackInvoker : GetInAppCallback {

		/// <summary>
		/// The runtime calls this with a handle to an existing Java object; no new Java object is
		/// created.
		/// </summary>
		public GetInAppCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// This table is separate from the base class table so that ThresholdType reports
		/// GetInAppCallbackInvoker, while the table still points at the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/GetInAppCallback", typeof (GetInAppCallbackInvoker));

		/// <summary>
		/// Calls made through an invoker resolve against the invoker's own table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This returns the invoker type recorded in this class's _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='didClickOut' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.models.InApp'] and parameter[2][@type='com.eltevan.android.inapp.models.InAppErrorModel']]"
		[Register ("didClickOut", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidClickOut_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		public override unsafe void DidClickOut (global::Com.Eltevan.Android.Inapp.Models.InApp inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel errorModel)
		{
			// The finally keeps the argument wrappers reachable until the Java call returns.
			// Otherwise they could be collected, and their references released, while Java is
			// still using them.
			try {
				// One JNI argument slot is allocated on the stack for each Java parameter. Here
				// that is two, and the slots are freed when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument becomes IntPtr.Zero, which Java receives as null. The
				// cast to Java.Lang.Object is there to read the JNI Handle.
				__args [0] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
				__args [1] = new JniArgumentValue ((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorModel).Handle);
				// The key is the method name and JNI signature joined by a dot, and it is used to
				// look up and cache the method ID. The call is virtual, so the Java object's own
				// implementation of didClickOut runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("didClickOut.(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", this, __args);
			} finally {
				GC.KeepAlive (inApp);
				GC.KeepAlive (errorModel);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='didDismissForever' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.models.InApp'] and parameter[2][@type='com.eltevan.android.inapp.models.InAppErrorModel']]"
		[Register ("didDismissForever", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidDismissForever_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		public override unsafe void DidDismissForever (global::Com.Eltevan.Android.Inapp.Models.InApp inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel errorModel)
		{
			// The same forwarding pattern as DidClickOut, aimed at the Java didDismissForever.
			try {
				// Two slots are allocated, one for the InApp and one for the error model.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
				__args [1] = new JniArgumentValue ((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorModel).Handle);
				// This is a virtual Java call keyed by name and signature.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("didDismissForever.(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", this, __args);
			} finally {
				// Both wrappers are held alive until the call has returned.
				GC.KeepAlive (inApp);
				GC.KeepAlive (errorModel);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='didExpired' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.models.InApp'] and parameter[2][@type='com.eltevan.android.inapp.models.InAppErrorModel']]"
		[Register ("didExpired", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidExpired_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		[global::System.Obsolete ("deprecated")]
		public override unsafe void DidExpired (global::Com.Eltevan.Android.Inapp.Models.InApp inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel errorModel)
		{
			// This forwards the obsolete DidExpired to Java in the same way as the other
			// two-argument members.
			try {
				// Two stack slots are needed for the two object parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
				__args [1] = new JniArgumentValue ((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorModel).Handle);
				// The Java object's didExpired implementation is invoked through the cached method
				// ID.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("didExpired.(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", this, __args);
			} finally {
				// Both arguments stay reachable until the call has returned.
				GC.KeepAlive (inApp);
				GC.KeepAlive (errorModel);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='didFound' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InApp']]"
		[Register ("didFound", "(Lcom/eltevan/android/inapp/models/InApp;)V", "GetDidFound_Lcom_eltevan_android_inapp_models_InApp_Handler")]
		public override unsafe void DidFound (global::Com.Eltevan.Android.Inapp.Models.InApp inApp)
		{
			// The forwarding for didFound needs only the single InApp argument.
			try {
				// One slot is enough because the Java method takes one parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
				// A null inApp is passed to Java as null through the zero handle set just above.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("didFound.(Lcom/eltevan/android/inapp/models/InApp;)V", this, __args);
			} finally {
				// Only inApp needs to be held alive, since it is the only argument.
				GC.KeepAlive (inApp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='didShowManyTimes' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.models.InApp'] and parameter[2][@type='com.eltevan.android.inapp.models.InAppErrorModel']]"
		[Register ("didShowManyTimes", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", "GetDidShowManyTimes_Lcom_eltevan_android_inapp_models_InApp_Lcom_eltevan_android_inapp_models_InAppErrorModel_Handler")]
		public override unsafe void DidShowManyTimes (global::Com.Eltevan.Android.Inapp.Models.InApp inApp, global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel errorModel)
		{
			// The forwarding for didShowManyTimes follows the same two-argument pattern.
			try {
				// Two slots are needed, in the same order as the Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
				__args [1] = new JniArgumentValue ((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorModel).Handle);
				// The name and signature key picks the two-argument didShowManyTimes overload.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("didShowManyTimes.(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppErrorModel;)V", this, __args);
			} finally {
				// Both wrappers are held alive until Java has returned.
				GC.KeepAlive (inApp);
				GC.KeepAlive (errorModel);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.callbacks']/class[@name='GetInAppCallback']/method[@name='notFound' and count(parameter)=0]"
		[Register ("notFound", "()V", "GetNotFoundHandler")]
		public override unsafe void NotFound ()
		{
			// With no parameters, no argument array is passed and no object needs to be kept
			// alive, so there is no try/finally.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("notFound.()V", this, null);
		}
	}

}
#pragma warning restore 1591
