/*
 * Exposes several Java request classes, plus one nested companion class, to managed code as
 * wrapper objects. Each wrapper holds a JNI handle to a Java object and routes its public calls
 * through its class's static JniPeerMembers table to the Java method with the matching signature
 * string. Public constructors create the Java object in three steps: StartCreateInstance, then
 * SetHandle, then FinishCreateInstance. The (nint, JniHandleOwnership) constructors instead wrap a
 * Java reference that already exists. Each virtual method also has a cached delegate, a handler
 * getter and a static n_ callback, so Java can call into a managed override; strings go to Java as
 * local references that are freed after each call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;
using Android.Runtime;

namespace Com.Eltevan.Android.Inapp.Api.Request {
	/// <summary>
	/// Wraps the Java CampaignInAppRequest; the registered name must match the Java class exactly,
	/// or the JNI lookups in _members will fail.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/request/CampaignInAppRequest", DoNotGenerateAcw = true)]
	public class CampaignInAppRequest : Com.Eltevan.Android.Commons.Api.Requests.BaseRequest {
		/// <summary>
		/// Delegates Java uses to reach managed overrides; each stays null until its handler getter
		/// first runs and is then reused for later registrations.
		/// </summary>
		static Delegate cb_getCampaignInAppRequest;
		static Delegate cb_setInAppId_Ljava_lang_String_;
		static Delegate cb_setResource_I;

		/// <summary>
		/// Per-class method table keyed by the Java class name, so method ids resolve against this
		/// class rather than against BaseRequest.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/request/CampaignInAppRequest", typeof (CampaignInAppRequest));

		/// <summary>
		/// Raw JNI class handle, taken from the cached peer type in _members.
		/// </summary>
		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns this class's table so that calls made from inherited code look up methods on
		/// this Java class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares the object's type with this class when it picks between virtual and
		/// non-virtual Java calls.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of
		/// javaReference or leaves it with the caller.
		/// </summary>
		protected CampaignInAppRequest (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CampaignInAppRequest (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/content/Context;)V";
			// A handle is already set when the Java side created this object first and is now
			// activating its managed peer, so a second Java instance must not be built.
			if (Handle != IntPtr.Zero)
				return;
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null context is passed to the Java constructor as a JNI null reference.
				args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				// Passing GetType() lets a managed subclass get its own Java counterpart class
				// built instead of the base class.
				var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				// The handle has to be set before FinishCreateInstance runs the Java constructor,
				// so callbacks made during construction can find this wrapper; TransferLocalRef
				// hands the local reference to the wrapper.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				// Keeps context reachable until the Java constructor has finished using its raw
				// handle.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// The runtime looks up this getter by the name given in the Register attribute when it
		/// binds a managed override of getCampaignInAppRequest.
		/// </summary>
		static Delegate GetGetCampaignInAppRequestHandler ()
		{
			if (cb_getCampaignInAppRequest == null)
				cb_getCampaignInAppRequest = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCampaignInAppRequest));
			return cb_getCampaignInAppRequest;
		}

		/// <summary>
		/// Called from Java; finds the managed wrapper for native__this without taking ownership of
		/// that reference, runs the possibly overridden method, and returns the result to Java as a
		/// fresh local reference.
		/// </summary>
		static nint n_GetCampaignInAppRequest (nint jnienv, nint native__this)
		{
			var __this = Java.Lang.Object.GetObject<CampaignInAppRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCampaignInAppRequest ());
		}

		[global::Android.Runtime.Register ("getCampaignInAppRequest", "()Lcom/eltevan/android/commons/api/requests/BaseRequest;", "GetGetCampaignInAppRequestHandler")]
		public virtual unsafe Com.Eltevan.Android.Commons.Api.Requests.BaseRequest GetCampaignInAppRequest ()
		{
			const string id = "getCampaignInAppRequest.()Lcom/eltevan/android/commons/api/requests/BaseRequest;";
			// The null argument pointer matches the empty parameter list in the signature.
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
			// GetObject takes ownership of the returned local reference and may return a wrapper
			// that already exists for the same Java object.
			return Java.Lang.Object.GetObject<Com.Eltevan.Android.Commons.Api.Requests.BaseRequest> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetInAppId_Ljava_lang_String_Handler ()
		{
			if (cb_setInAppId_Ljava_lang_String_ == null)
				cb_setInAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetInAppId_Ljava_lang_String_));
			return cb_setInAppId_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming jstring belongs to the JNI call frame, so it is read with DoNotTransfer and
		/// is not deleted here.
		/// </summary>
		static void n_SetInAppId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_inAppId)
		{
			var __this = Java.Lang.Object.GetObject<CampaignInAppRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var inAppId = JNIEnv.GetString (native_inAppId, JniHandleOwnership.DoNotTransfer);
			__this.SetInAppId (inAppId);
		}

		[global::Android.Runtime.Register ("setInAppId", "(Ljava/lang/String;)V", "GetSetInAppId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetInAppId (string inAppId)
		{
			const string id = "setInAppId.(Ljava/lang/String;)V";
			// Creates a Java string local reference that must be released after the call.
			nint native_inAppId = JNIEnv.NewString (inAppId);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_inAppId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
			} finally {
				// Runs even when the Java method throws, so repeated calls do not pile up local
				// references.
				JNIEnv.DeleteLocalRef (native_inAppId);
			}
		}

		static Delegate GetSetResource_IHandler ()
		{
			if (cb_setResource_I == null)
				cb_setResource_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetResource_I));
			return cb_setResource_I;
		}

		static void n_SetResource_I (nint jnienv, nint native__this, int resource)
		{
			var __this = Java.Lang.Object.GetObject<CampaignInAppRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetResource (resource);
		}

		[global::Android.Runtime.Register ("setResource", "(I)V", "GetSetResource_IHandler")]
		public virtual unsafe void SetResource (int resource)
		{
			const string id = "setResource.(I)V";
			// An int is copied by value into the argument slot, so unlike the string setters there
			// is nothing to release.
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (resource);
			_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
		}
	}

	/// <summary>
	/// Wraps the Java EventInAppRequest; each setter and each request builder is overridable, so
	/// each has its own callback delegate.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/request/EventInAppRequest", DoNotGenerateAcw = true)]
	public class EventInAppRequest : Com.Eltevan.Android.Commons.Api.Requests.BaseRequest {
		/// <summary>
		/// One cached callback delegate per overridable Java method, each filled in by its matching
		/// handler getter on first use.
		/// </summary>
		static Delegate cb_eventPostInAppClickRequest;
		static Delegate cb_eventPostInAppPrintRequest;
		static Delegate cb_setActionId_I;
		static Delegate cb_setClickedButton_Ljava_lang_String_;
		static Delegate cb_setEventType_Ljava_lang_String_;
		static Delegate cb_setInAppId_I;
		static Delegate cb_setLastVersionId_I;
		static Delegate cb_setVersion_I;

		/// <summary>
		/// Table keyed by this class's Java name, kept apart from CampaignInAppRequest's table even
		/// where method names are the same.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/request/EventInAppRequest", typeof (EventInAppRequest));

		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; this is also how Java return values are turned into
		/// managed objects.
		/// </summary>
		protected EventInAppRequest (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe EventInAppRequest (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/content/Context;)V";
			// Skips creation when the Java side already built the object and is only attaching
			// this managed peer.
			if (Handle != IntPtr.Zero)
				return;
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				// Must come before FinishCreateInstance so the wrapper is registered while the
				// Java constructor runs.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		static Delegate GetEventPostInAppClickRequestHandler ()
		{
			if (cb_eventPostInAppClickRequest == null)
				cb_eventPostInAppClickRequest = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_EventPostInAppClickRequest));
			return cb_eventPostInAppClickRequest;
		}

		/// <summary>
		/// Returns whatever the managed method returns to Java as a new local reference, which Java
		/// then owns.
		/// </summary>
		static nint n_EventPostInAppClickRequest (nint jnienv, nint native__this)
		{
			var __this = Java.Lang.Object.GetObject<EventInAppRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EventPostInAppClickRequest ());
		}

		[global::Android.Runtime.Register ("eventPostInAppClickRequest", "()Lcom/eltevan/android/inapp/api/request/EventInAppRequest;", "GetEventPostInAppClickRequestHandler")]
		public virtual unsafe EventInAppRequest EventPostInAppClickRequest ()
		{
			const string id = "eventPostInAppClickRequest.()Lcom/eltevan/android/inapp/api/request/EventInAppRequest;";
			// Calls the Java method virtually with no arguments; the result's declared type is
			// EventInAppRequest.
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
			return Java.Lang.Object.GetObject<EventInAppRequest> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetEventPostInAppPrintRequestHandler ()
		{
			if (cb_eventPostInAppPrintRequest == null)
				cb_eventPostInAppPrintRequest = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_EventPostInAppPrintRequest));
			return cb_eventPostInAppPrintRequest;
		}

		static nint n_EventPostInAppPrintRequest (nint jnienv, nint native__this)
		{
			var __this = Java.Lang.Object.GetObject<EventInAppRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EventPostInAppPrintRequest ());
		}

		[global::Android.Runtime.Register ("eventPostInAppPrintRequest", "()Lcom/eltevan/android/inapp/api/request/EventInAppRequest;", "GetEventPostInAppPrintRequestHandler")]
		public virtual unsafe EventInAppRequest EventPostInAppPrintRequest ()
		{
			const string id = "eventPostInAppPrintRequest.()Lcom/eltevan/android/inapp/api/request/EventInAppRequest;";
			// Same call pattern as the click variant; only the Java method id differs.
			var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
			return Java.Lang.Object.GetObject<EventInAppRequest> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetActionId_IHandler ()
		{
			if (cb_setActionId_I == null)
				cb_setActionId_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetActionId_I));
			return cb_setActionId_I;
		}

		/// <summary>
		/// Java passes the int straight through; only the target object has to be resolved.
		/// </summary>
		static void n_SetActionId_I (nint jnienv, nint native__this, int actionId)
		{
			var __this = Java.Lang.Object.GetObject<EventInAppRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetActionId (actionId);
		}

		[global::Android.Runtime.Register ("setActionId", "(I)V", "GetSetActionId_IHandler")]
		public virtual unsafe void SetActionId (int actionId)
		{
			const string id = "setActionId.(I)V";
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (actionId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
		}

		static Delegate GetSetClickedButton_Ljava_lang_String_Handler ()
		{
			if (cb_setClickedButton_Ljava_lang_String_ == null)
				cb_setClickedButton_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetClickedButton_Ljava_lang_String_));
			return cb_setClickedButton_Ljava_lang_String_;
		}

		static void n_SetClickedButton_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_clickedButton)
		{
			var __this = Java.Lang.Object.GetObject<EventInAppRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string without taking ownership, because the caller's frame still
			// owns it.
			var clickedButton = JNIEnv.GetString (native_clickedButton, JniHandleOwnership.DoNotTransfer);
			__this.SetClickedButton (clickedButton);
		}

		[global::Android.Runtime.Register ("setClickedButton", "(Ljava/lang/String;)V", "GetSetClickedButton_Ljava_lang_String_Handler")]
		public virtual unsafe void SetClickedButton (string clickedButton)
		{
			const string id = "setClickedButton.(Ljava/lang/String;)V";
			// Converted to a Java string local reference, which the finally block releases.
			nint native_clickedButton = JNIEnv.NewString (clickedButton);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_clickedButton);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_clickedButton);
			}
		}

		static Delegate GetSetEventType_Ljava_lang_String_Handler ()
		{
			if (cb_setEventType_Ljava_lang_String_ == null)
				cb_setEventType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetEventType_Ljava_lang_String_));
			return cb_setEventType_Ljava_lang_String_;
		}

		static void n_SetEventType_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_eventType)
		{
			var __this = Java.Lang.Object.GetObject<EventInAppRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var eventType = JNIEnv.GetString (native_eventType, JniHandleOwnership.DoNotTransfer);
			__this.SetEventType (eventType);
		}

		[global::Android.Runtime.Register ("setEventType", "(Ljava/lang/String;)V", "GetSetEventType_Ljava_lang_String_Handler")]
		public virtual unsafe void SetEventType (string eventType)
		{
			const string id = "setEventType.(Ljava/lang/String;)V";
			// The event type travels as a Java string; its reference is freed after the call
			// whether or not Java throws.
			nint native_eventType = JNIEnv.NewString (eventType);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (native_eventType);
				_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventType);
			}
		}

		static Delegate GetSetInAppId_IHandler ()
		{
			if (cb_setInAppId_I == null)
				cb_setInAppId_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetInAppId_I));
			return cb_setInAppId_I;
		}

		static void n_SetInAppId_I (nint jnienv, nint native__this, int inAppId)
		{
			var __this = Java.Lang.Object.GetObject<EventInAppRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInAppId (inAppId);
		}

		/// <summary>
		/// Int overload of setInAppId; the int goes by value in one argument slot.
		/// </summary>
		[global::Android.Runtime.Register ("setInAppId", "(I)V", "GetSetInAppId_IHandler")]
		public virtual unsafe void SetInAppId (int inAppId)
		{
			const string id = "setInAppId.(I)V";
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (inAppId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
		}

		static Delegate GetSetLastVersionId_IHandler ()
		{
			if (cb_setLastVersionId_I == null)
				cb_setLastVersionId_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLastVersionId_I));
			return cb_setLastVersionId_I;
		}

		static void n_SetLastVersionId_I (nint jnienv, nint native__this, int lastVersionId)
		{
			var __this = Java.Lang.Object.GetObject<EventInAppRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLastVersionId (lastVersionId);
		}

		/// <summary>
		/// Int setter; its signature (I)V must match the Java method exactly for the id lookup to
		/// succeed.
		/// </summary>
		[global::Android.Runtime.Register ("setLastVersionId", "(I)V", "GetSetLastVersionId_IHandler")]
		public virtual unsafe void SetLastVersionId (int lastVersionId)
		{
			const string id = "setLastVersionId.(I)V";
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (lastVersionId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
		}

		static Delegate GetSetVersion_IHandler ()
		{
			if (cb_setVersion_I == null)
				cb_setVersion_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetVersion_I));
			return cb_setVersion_I;
		}

		static void n_SetVersion_I (nint jnienv, nint native__this, int version)
		{
			var __this = Java.Lang.Object.GetObject<EventInAppRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVersion (version);
		}

		/// <summary>
		/// Same single-int call pattern as the other int setters, aimed at setVersion.
		/// </summary>
		[global::Android.Runtime.Register ("setVersion", "(I)V", "GetSetVersion_IHandler")]
		public virtual unsafe void SetVersion (int version)
		{
			const string id = "setVersion.(I)V";
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (version);
			_members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
		}
	}

	/// <summary>
	/// Sealed and declares no virtual methods, so there are no callback delegates; it exposes only
	/// construction, on top of BaseApplicationRequest.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/request/InAppApplicationRequest", DoNotGenerateAcw = true)]
	public sealed class InAppApplicationRequest : Com.Eltevan.Android.Commons.Api.Requests.BaseApplicationRequest {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/request/InAppApplicationRequest", typeof (InAppApplicationRequest));

		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, because only the runtime wraps existing Java references of this sealed type.
		/// </summary>
		internal InAppApplicationRequest (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InAppApplicationRequest (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/content/Context;)V";
			// Returns early when the Java object already exists, as the other constructors do.
			if (Handle != IntPtr.Zero)
				return;
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null context becomes a JNI null argument.
				args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				// Holds context alive until the Java constructor has used its handle.
				GC.KeepAlive (context);
			}
		}
	}

	/// <summary>
	/// Sealed wrapper that has a constant, a getter and a nested companion class, but no
	/// overridable methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/request/InAppAudiencesRequest", DoNotGenerateAcw = true)]
	public sealed class InAppAudiencesRequest : Com.Eltevan.Android.Commons.Api.Requests.BaseRequest {
		/// <summary>
		/// A C# const, so its value is fixed at build time and not read from the Java field when
		/// the program runs.
		/// </summary>
		[global::Android.Runtime.Register ("PARAM_LAST_SYNC")]
		public const string ParamLastSync = "lastSync";

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/request/InAppAudiencesRequest", typeof (InAppAudiencesRequest));

		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; internal because only the runtime needs it.
		/// </summary>
		internal InAppAudiencesRequest (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe InAppAudiencesRequest (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/content/Context;)V";
			// Skips creating a second Java object when the handle is already set.
			if (Handle != IntPtr.Zero)
				return;
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				// Builds the Java object; the handle is set before the constructor body runs on
				// the Java side.
				var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Read-only property over the Java getAudiences method, with no managed override path.
		/// </summary>
		public unsafe Com.Eltevan.Android.Commons.Api.Requests.BaseRequest Audiences {
			[global::Android.Runtime.Register ("getAudiences", "()Lcom/eltevan/android/commons/api/requests/BaseRequest;", "")]
			get {
				const string id = "getAudiences.()Lcom/eltevan/android/commons/api/requests/BaseRequest;";
				// A non-virtual call is enough because this class is sealed; it always reaches
				// this Java class's own getAudiences.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
				// Takes ownership of the returned local reference; a null Java result gives a null
				// property value.
				return Java.Lang.Object.GetObject<Com.Eltevan.Android.Commons.Api.Requests.BaseRequest> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps the Java nested class InAppAudiencesRequest$Companion, which is separate from the
		/// outer request's Java object.
		/// </summary>
		[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/request/InAppAudiencesRequest$Companion", DoNotGenerateAcw = true)]
		public sealed class Companion : Java.Lang.Object {
			/// <summary>
			/// Has its own method table, keyed by the nested Java class name with the $ separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/request/InAppAudiencesRequest$Companion", typeof (Companion));

			internal static nint class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap an existing companion reference.
			/// </summary>
			internal Companion (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The Java constructor takes a Kotlin DefaultConstructorMarker parameter; passing null
			/// sends a JNI null.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
				// Returns early when the Java side created the object before this wrapper.
				if (Handle != IntPtr.Zero)
					return;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
					var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					// Registers the handle before the Java constructor finishes, following the
					// same order as the other constructors.
					SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					// Keeps the marker object alive while its raw handle sits in the argument
					// slot.
					GC.KeepAlive (_constructor_marker);
				}
			}
		}
	}
}
