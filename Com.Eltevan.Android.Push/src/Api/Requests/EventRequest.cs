/*
 * Exposes a Java request class to managed code through JNI, so C# callers can build, fill in and
 * send an event request held by a Java object. Calls run in two directions. Managed properties and
 * methods look up the Java method by a "name.signature" key in the shared static _members table
 * and invoke it on this object's Java handle. The static n_ methods run the other way: Java calls
 * them, they find the managed wrapper for the Java object and call the virtual managed member, so
 * overrides in a managed subclass take effect. Each n_ method is wrapped into a delegate only when
 * its Get...Handler method is first asked for, and that delegate is cached in a static cb_ field.
 * An instance needs an Android Context at construction, unless it wraps an existing Java
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Api.Requests {
	/// <java-name>com/eltevan/android/push/api/requests/EventRequest</java-name>
	[global::Android.Runtime.Register ("com/eltevan/android/push/api/requests/EventRequest", DoNotGenerateAcw=true)]
	public class EventRequest : global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest {
		/// <summary>
		/// JNI handle of the Java class, read from _members. The new modifier hides the base
		/// class's class_ref, so code in this type resolves against this Java class rather than the
		/// parent's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static Delegate? cb_getApplicationId;
		static Delegate? cb_setApplicationId_I;
		static Delegate? cb_getJourneyStateId;
		static Delegate? cb_setJourneyStateId_I;
		static Delegate? cb_isPushSecure;
		static Delegate? cb_setPushSecure_Z;
		static Delegate? cb_postEventLocationRequest;
		static Delegate? cb_postEventPermissionRequest;
		static Delegate? cb_postEventPushRequest;
		static Delegate? cb_postEventVisitRequest;
		static Delegate? cb_sendEventCustomRequest;
		static Delegate? cb_sendEventNetworkRequest;
		static Delegate? cb_sendEventPushReceivedRequest;
		static Delegate? cb_setCampaignId_Ljava_lang_String_;
		static Delegate? cb_setCjCurrentStateId_I;
		static Delegate? cb_setClickedButton_I;
		static Delegate? cb_setCustomData_Lorg_json_JSONObject_;
		static Delegate? cb_setEventType_Ljava_lang_String_;
		static Delegate? cb_setJourneyExecution_I;
		static Delegate? cb_setJsonPush_Ljava_lang_String_;
		static Delegate? cb_setLocation_DD;
		static Delegate? cb_setNetworkConnected_Ljava_lang_Boolean_;
		static Delegate? cb_setNetworkSSID_Ljava_lang_String_;
		static Delegate? cb_setPermissionType_Ljava_lang_String_;
		static Delegate? cb_setPushId_Ljava_lang_String_;
		static Delegate? cb_setSendingId_Ljava_lang_String_;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base class this type's member table, so the inherited invocation and
			// lifetime logic uses this Java class's method lookups and not the parent's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Supplies this class's Java handle to the base class's dispatch logic, which uses it
			// together with ThresholdType.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Supplies the managed type tied to _members, used alongside ThresholdClass when the
			// base class decides how calls on this instance are dispatched.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The runtime uses this
		/// when it builds a wrapper for a Java reference, as GetObject does in the n_ callbacks and
		/// in the post/send return paths. The transfer argument says whether the wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected EventRequest (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static binding between the Java class path and this managed type. Every property, method
		/// and constructor call in this class resolves its Java method through this object, keyed
		/// by the "name.signature" strings below. Those keys must match the Java declarations
		/// exactly, or lookup fails at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/eltevan/android/push/api/requests/EventRequest", typeof (EventRequest));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/constructor[@name='EventRequest' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe EventRequest (global::Android.Content.Context context) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, for example when Java code
			// created the object and the runtime is now running this constructor. Returning here
			// avoids creating a second Java object and replacing the handle.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot on the stack, matching the single Context parameter in the
				// "(Landroid/content/Context;)V" signature. A null context is passed as
				// IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passing GetType() rather than a fixed type lets a managed subclass get an
				// instance of its own Java class. The call returns a local reference to the newly
				// allocated object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The handle must be attached before FinishCreateInstance runs, because that step
				// calls the Java constructor on this. TransferLocalRef makes the wrapper take
				// ownership of the local reference returned by the previous step.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the Context argument, using the same signature
				// string that was used to allocate the object.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until the JNI calls above have finished, so
				// its handle stays valid while Java uses it.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Named in the Register attribute on the ApplicationId getter, so the runtime can ask for
		/// it when binding the Java method to managed code. The cast fixes the callback shape: the
		/// JNI environment and this pointers in, an int out. JNINativeWrapper.CreateDelegate wraps
		/// n_GetApplicationId for use as a native callback.
		/// </summary>
		static Delegate GetGetApplicationIdHandler ()
		{
			if (cb_getApplicationId == null)
				cb_getApplicationId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetApplicationId);
			return cb_getApplicationId;
		}

		/// <summary>
		/// Entry point for Java calling getApplicationId. GetObject with DoNotTransfer finds or
		/// creates the managed wrapper without taking ownership of native__this, which belongs to
		/// the JNI caller. The ! asserts the lookup does not return null.
		/// </summary>
		static int n_GetApplicationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so a managed override runs instead of calling back into
			// Java.
			return __this.ApplicationId;
		}

		/// <summary>
		/// Builds and caches the callback for setApplicationId. Its shape is the environment and
		/// this pointers plus an int, returning nothing.
		/// </summary>
		static Delegate GetSetApplicationId_IHandler ()
		{
			if (cb_setApplicationId_I == null)
				cb_setApplicationId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetApplicationId_I);
			return cb_setApplicationId_I;
		}

		/// <summary>
		/// The int comes from Java unchanged and goes to the virtual setter, so managed overrides
		/// see every value Java sets.
		/// </summary>
		static void n_SetApplicationId_I (IntPtr jnienv, IntPtr native__this, int applicationId)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplicationId = applicationId;
		}

		/// <summary>
		/// Virtual int property backed by the Java getApplicationId/setApplicationId pair. Neither
		/// accessor stores anything in managed code: each read and write is a JNI call on the Java
		/// object.
		/// </summary>
		public virtual unsafe int ApplicationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='getApplicationId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getApplicationId", "()I", "GetGetApplicationIdHandler")]
			get {
				const string __id = "getApplicationId.()I";
				// A null argument pointer is used because the Java getter takes no parameters.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setApplicationId' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setApplicationId", "(I)V", "GetSetApplicationId_IHandler")]
			set {
				// (I)V means one int parameter and a void result, so the call below fills exactly
				// one argument slot.
				const string __id = "setApplicationId.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Virtual dispatch on the Java side, so a Java subclass override of
				// setApplicationId also runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same lazy build-and-cache pattern as the other handlers, here for the getJourneyStateId
		/// callback returning an int.
		/// </summary>
		static Delegate GetGetJourneyStateIdHandler ()
		{
			if (cb_getJourneyStateId == null)
				cb_getJourneyStateId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetJourneyStateId);
			return cb_getJourneyStateId;
		}

		/// <summary>
		/// Java-to-managed path for getJourneyStateId. The value returned comes from the virtual
		/// JourneyStateId property.
		/// </summary>
		static int n_GetJourneyStateId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.JourneyStateId;
		}

		/// <summary>
		/// Builds the callback for setJourneyStateId; its shape takes one int after the environment
		/// and this pointers.
		/// </summary>
		static Delegate GetSetJourneyStateId_IHandler ()
		{
			if (cb_setJourneyStateId_I == null)
				cb_setJourneyStateId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetJourneyStateId_I);
			return cb_setJourneyStateId_I;
		}

		/// <summary>
		/// Passes Java's int argument to the virtual JourneyStateId setter.
		/// </summary>
		static void n_SetJourneyStateId_I (IntPtr jnienv, IntPtr native__this, int journeyStateId)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.JourneyStateId = journeyStateId;
		}

		/// <summary>
		/// Int property mapped to the Java getJourneyStateId/setJourneyStateId pair. Every read and
		/// write goes to the Java object; nothing is cached in managed code.
		/// </summary>
		public virtual unsafe int JourneyStateId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='getJourneyStateId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getJourneyStateId", "()I", "GetGetJourneyStateIdHandler")]
			get {
				const string __id = "getJourneyStateId.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setJourneyStateId' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setJourneyStateId", "(I)V", "GetSetJourneyStateId_IHandler")]
			set {
				// (I)V key: one int parameter, no result.
				const string __id = "setJourneyStateId.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The _Z suffix in the marshal type means the callback returns a boolean, matching
		/// isPushSecure's ()Z signature.
		/// </summary>
		static Delegate GetIsPushSecureHandler ()
		{
			if (cb_isPushSecure == null)
				cb_isPushSecure = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPushSecure);
			return cb_isPushSecure;
		}

		/// <summary>
		/// Java-to-managed path for isPushSecure, returning the value of the virtual PushSecure
		/// property.
		/// </summary>
		static bool n_IsPushSecure (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PushSecure;
		}

		/// <summary>
		/// Builds the callback for setPushSecure, whose shape takes one boolean.
		/// </summary>
		static Delegate GetSetPushSecure_ZHandler ()
		{
			if (cb_setPushSecure_Z == null)
				cb_setPushSecure_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPushSecure_Z);
			return cb_setPushSecure_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the virtual PushSecure setter.
		/// </summary>
		static void n_SetPushSecure_Z (IntPtr jnienv, IntPtr native__this, bool pushSecure)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PushSecure = pushSecure;
		}

		/// <summary>
		/// Boolean property whose Java getter is isPushSecure rather than getPushSecure, following
		/// the Java boolean naming convention. The setter is setPushSecure.
		/// </summary>
		public virtual unsafe bool PushSecure {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='isPushSecure' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isPushSecure", "()Z", "GetIsPushSecureHandler")]
			get {
				// ()Z key: no parameters, boolean result read through InvokeVirtualBooleanMethod.
				const string __id = "isPushSecure.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setPushSecure' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setPushSecure", "(Z)V", "GetSetPushSecure_ZHandler")]
			set {
				// (Z)V key: one boolean parameter, no result.
				const string __id = "setPushSecure.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The _L in the marshal type means the callback returns an object reference, here an
		/// EventRequest handed back to Java.
		/// </summary>
		static Delegate GetPostEventLocationRequestHandler ()
		{
			if (cb_postEventLocationRequest == null)
				cb_postEventLocationRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PostEventLocationRequest);
			return cb_postEventLocationRequest;
		}

		/// <summary>
		/// Java-to-managed path for postEventLocationRequest. The managed result becomes a new
		/// local JNI reference that Java receives, and a null result becomes a zero handle.
		/// </summary>
		static IntPtr n_PostEventLocationRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PostEventLocationRequest ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='postEventLocationRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register ("postEventLocationRequest", "()Lcom/eltevan/android/push/api/requests/EventRequest;", "GetPostEventLocationRequestHandler")]
		public virtual unsafe global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? PostEventLocationRequest ()
		{
			// The signature shows that the Java method takes no arguments and returns an
			// EventRequest.
			const string __id = "postEventLocationRequest.()Lcom/eltevan/android/push/api/requests/EventRequest;";
			// Returns a local reference to whatever EventRequest the Java method produced, which
			// may be null.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef makes the wrapper take ownership of the returned local reference. A
			// zero handle yields null, which is why the return type is nullable.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Lazily builds the callback for postEventPermissionRequest. It has the same
		/// object-returning shape as the location variant.
		/// </summary>
		static Delegate GetPostEventPermissionRequestHandler ()
		{
			if (cb_postEventPermissionRequest == null)
				cb_postEventPermissionRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PostEventPermissionRequest);
			return cb_postEventPermissionRequest;
		}

		/// <summary>
		/// Java-to-managed path for postEventPermissionRequest. The result goes back to Java as a
		/// local reference.
		/// </summary>
		static IntPtr n_PostEventPermissionRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PostEventPermissionRequest ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='postEventPermissionRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register ("postEventPermissionRequest", "()Lcom/eltevan/android/push/api/requests/EventRequest;", "GetPostEventPermissionRequestHandler")]
		public virtual unsafe global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? PostEventPermissionRequest ()
		{
			// Same no-argument, EventRequest-returning signature as PostEventLocationRequest, with
			// a different Java method name.
			const string __id = "postEventPermissionRequest.()Lcom/eltevan/android/push/api/requests/EventRequest;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the Java result and takes over its local reference. A null Java result yields
			// null.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Builds the callback for postEventPushRequest.
		/// </summary>
		static Delegate GetPostEventPushRequestHandler ()
		{
			if (cb_postEventPushRequest == null)
				cb_postEventPushRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PostEventPushRequest);
			return cb_postEventPushRequest;
		}

		/// <summary>
		/// Java-to-managed path for postEventPushRequest, converting the managed result to a local
		/// JNI reference.
		/// </summary>
		static IntPtr n_PostEventPushRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PostEventPushRequest ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='postEventPushRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register ("postEventPushRequest", "()Lcom/eltevan/android/push/api/requests/EventRequest;", "GetPostEventPushRequestHandler")]
		public virtual unsafe global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? PostEventPushRequest ()
		{
			// Key for the Java postEventPushRequest method. It takes no arguments and returns
			// EventRequest.
			const string __id = "postEventPushRequest.()Lcom/eltevan/android/push/api/requests/EventRequest;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Ownership of the returned local reference passes to the wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Builds the callback for postEventVisitRequest.
		/// </summary>
		static Delegate GetPostEventVisitRequestHandler ()
		{
			if (cb_postEventVisitRequest == null)
				cb_postEventVisitRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_PostEventVisitRequest);
			return cb_postEventVisitRequest;
		}

		/// <summary>
		/// Java-to-managed path for postEventVisitRequest.
		/// </summary>
		static IntPtr n_PostEventVisitRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.PostEventVisitRequest ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='postEventVisitRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register ("postEventVisitRequest", "()Lcom/eltevan/android/push/api/requests/EventRequest;", "GetPostEventVisitRequestHandler")]
		public virtual unsafe global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? PostEventVisitRequest ()
		{
			// Key for the no-argument postEventVisitRequest method.
			const string __id = "postEventVisitRequest.()Lcom/eltevan/android/push/api/requests/EventRequest;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Takes ownership of the returned reference. A null Java result yields null.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Builds the callback for sendEventCustomRequest. It has the same object-returning shape
		/// as the post methods.
		/// </summary>
		static Delegate GetSendEventCustomRequestHandler ()
		{
			if (cb_sendEventCustomRequest == null)
				cb_sendEventCustomRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SendEventCustomRequest);
			return cb_sendEventCustomRequest;
		}

		/// <summary>
		/// Java-to-managed path for sendEventCustomRequest. The result goes back to Java as a local
		/// reference.
		/// </summary>
		static IntPtr n_SendEventCustomRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SendEventCustomRequest ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='sendEventCustomRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register ("sendEventCustomRequest", "()Lcom/eltevan/android/push/api/requests/EventRequest;", "GetSendEventCustomRequestHandler")]
		public virtual unsafe global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? SendEventCustomRequest ()
		{
			// Key for the no-argument sendEventCustomRequest method, which returns EventRequest.
			const string __id = "sendEventCustomRequest.()Lcom/eltevan/android/push/api/requests/EventRequest;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The wrapper takes over the returned local reference. A null result yields null.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Builds the callback for sendEventNetworkRequest.
		/// </summary>
		static Delegate GetSendEventNetworkRequestHandler ()
		{
			if (cb_sendEventNetworkRequest == null)
				cb_sendEventNetworkRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SendEventNetworkRequest);
			return cb_sendEventNetworkRequest;
		}

		/// <summary>
		/// Java-to-managed path for sendEventNetworkRequest.
		/// </summary>
		static IntPtr n_SendEventNetworkRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SendEventNetworkRequest ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='sendEventNetworkRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register ("sendEventNetworkRequest", "()Lcom/eltevan/android/push/api/requests/EventRequest;", "GetSendEventNetworkRequestHandler")]
		public virtual unsafe global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? SendEventNetworkRequest ()
		{
			// Key for the no-argument sendEventNetworkRequest method.
			const string __id = "sendEventNetworkRequest.()Lcom/eltevan/android/push/api/requests/EventRequest;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The wrapper takes ownership of the returned reference.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Builds the callback for sendEventPushReceivedRequest.
		/// </summary>
		static Delegate GetSendEventPushReceivedRequestHandler ()
		{
			if (cb_sendEventPushReceivedRequest == null)
				cb_sendEventPushReceivedRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_SendEventPushReceivedRequest);
			return cb_sendEventPushReceivedRequest;
		}

		/// <summary>
		/// Java-to-managed path for sendEventPushReceivedRequest.
		/// </summary>
		static IntPtr n_SendEventPushReceivedRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SendEventPushReceivedRequest ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='sendEventPushReceivedRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register ("sendEventPushReceivedRequest", "()Lcom/eltevan/android/push/api/requests/EventRequest;", "GetSendEventPushReceivedRequestHandler")]
		public virtual unsafe global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? SendEventPushReceivedRequest ()
		{
			// Key for the no-argument sendEventPushReceivedRequest method, which returns
			// EventRequest.
			const string __id = "sendEventPushReceivedRequest.()Lcom/eltevan/android/push/api/requests/EventRequest;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Takes ownership of the returned reference. A null Java result yields null.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Builds the callback for setCampaignId. The PPL_V shape means one object reference in,
		/// here a java.lang.String, and no result.
		/// </summary>
		static Delegate GetSetCampaignId_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaignId_Ljava_lang_String_ == null)
				cb_setCampaignId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCampaignId_Ljava_lang_String_);
			return cb_setCampaignId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setCampaignId.
		/// </summary>
		static void n_SetCampaignId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string and leaves the JNI reference owned by
			// the caller. A null Java string becomes null.
			string? campaignId = JNIEnv.GetString (native_campaignId, JniHandleOwnership.DoNotTransfer);
			__this.SetCampaignId (campaignId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setCampaignId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setCampaignId", "(Ljava/lang/String;)V", "GetSetCampaignId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCampaignId (string? campaignId)
		{
			// Creates a Java string as a local reference; a null campaignId gives a zero handle,
			// which Java sees as null. The finally block deletes the reference after the call, so
			// repeated calls do not pile up local references in the current JNI frame.
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				// The key is written inline instead of in a __id constant; the lookup works the
				// same way.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCampaignId.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		/// <summary>
		/// Builds the callback for setCjCurrentStateId, which takes one int.
		/// </summary>
		static Delegate GetSetCjCurrentStateId_IHandler ()
		{
			if (cb_setCjCurrentStateId_I == null)
				cb_setCjCurrentStateId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCjCurrentStateId_I);
			return cb_setCjCurrentStateId_I;
		}

		/// <summary>
		/// Java-to-managed path for setCjCurrentStateId. The int is passed unchanged to the virtual
		/// method.
		/// </summary>
		static void n_SetCjCurrentStateId_I (IntPtr jnienv, IntPtr native__this, int cjCurrentStateId)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCjCurrentStateId (cjCurrentStateId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setCjCurrentStateId' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setCjCurrentStateId", "(I)V", "GetSetCjCurrentStateId_IHandler")]
		public virtual unsafe void SetCjCurrentStateId (int cjCurrentStateId)
		{
			// (I)V key: one int parameter, no result.
			const string __id = "setCjCurrentStateId.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (cjCurrentStateId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Builds the callback for setClickedButton, which takes one int.
		/// </summary>
		static Delegate GetSetClickedButton_IHandler ()
		{
			if (cb_setClickedButton_I == null)
				cb_setClickedButton_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetClickedButton_I);
			return cb_setClickedButton_I;
		}

		/// <summary>
		/// Java-to-managed path for setClickedButton.
		/// </summary>
		static void n_SetClickedButton_I (IntPtr jnienv, IntPtr native__this, int clickedButton)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetClickedButton (clickedButton);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setClickedButton' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setClickedButton", "(I)V", "GetSetClickedButton_IHandler")]
		public virtual unsafe void SetClickedButton (int clickedButton)
		{
			// (I)V key, so exactly one argument slot is filled below.
			const string __id = "setClickedButton.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (clickedButton);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Builds the callback for setCustomData. Its single object parameter is an
		/// org.json.JSONObject.
		/// </summary>
		static Delegate GetSetCustomData_Lorg_json_JSONObject_Handler ()
		{
			if (cb_setCustomData_Lorg_json_JSONObject_ == null)
				cb_setCustomData_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustomData_Lorg_json_JSONObject_);
			return cb_setCustomData_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed path for setCustomData.
		/// </summary>
		static void n_SetCustomData_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customData)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java JSONObject that was passed in rather than copying its contents, so
			// the managed override sees the same Java object. A null reference gives null.
			global::Org.Json.JSONObject? customData = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_customData, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomData (customData);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setCustomData' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("setCustomData", "(Lorg/json/JSONObject;)V", "GetSetCustomData_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void SetCustomData (global::Org.Json.JSONObject? customData)
		{
			// Passes the existing handle of the JSONObject wrapper and creates no new reference,
			// so there is nothing to delete afterwards. A null customData is sent as IntPtr.Zero.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((customData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customData).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCustomData.(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Keeps the JSONObject wrapper, and therefore its handle, alive until the Java
				// call has returned.
				global::System.GC.KeepAlive (customData);
			}
		}

		/// <summary>
		/// Builds the callback for setEventType, which takes one java.lang.String.
		/// </summary>
		static Delegate GetSetEventType_Ljava_lang_String_Handler ()
		{
			if (cb_setEventType_Ljava_lang_String_ == null)
				cb_setEventType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEventType_Ljava_lang_String_);
			return cb_setEventType_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setEventType.
		/// </summary>
		static void n_SetEventType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventType)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string. A null reference gives null.
			string? eventType = JNIEnv.GetString (native_eventType, JniHandleOwnership.DoNotTransfer);
			__this.SetEventType (eventType);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setEventType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setEventType", "(Ljava/lang/String;)V", "GetSetEventType_Ljava_lang_String_Handler")]
		public virtual unsafe void SetEventType (string? eventType)
		{
			// Creates a local Java string for the call; null becomes a zero handle. The finally
			// block releases it.
			IntPtr native_eventType = JNIEnv.NewString (eventType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eventType);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEventType.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventType);
			}
		}

		/// <summary>
		/// Builds the callback for setJourneyExecution, which takes one int.
		/// </summary>
		static Delegate GetSetJourneyExecution_IHandler ()
		{
			if (cb_setJourneyExecution_I == null)
				cb_setJourneyExecution_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetJourneyExecution_I);
			return cb_setJourneyExecution_I;
		}

		/// <summary>
		/// Java-to-managed path for setJourneyExecution.
		/// </summary>
		static void n_SetJourneyExecution_I (IntPtr jnienv, IntPtr native__this, int journeyExecution)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetJourneyExecution (journeyExecution);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setJourneyExecution' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setJourneyExecution", "(I)V", "GetSetJourneyExecution_IHandler")]
		public virtual unsafe void SetJourneyExecution (int journeyExecution)
		{
			// (I)V key: one int parameter, no result.
			const string __id = "setJourneyExecution.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (journeyExecution);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Builds the callback for setJsonPush, which takes one java.lang.String.
		/// </summary>
		static Delegate GetSetJsonPush_Ljava_lang_String_Handler ()
		{
			if (cb_setJsonPush_Ljava_lang_String_ == null)
				cb_setJsonPush_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetJsonPush_Ljava_lang_String_);
			return cb_setJsonPush_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setJsonPush.
		/// </summary>
		static void n_SetJsonPush_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonPush)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; its contents are passed on unchanged.
			string? jsonPush = JNIEnv.GetString (native_jsonPush, JniHandleOwnership.DoNotTransfer);
			__this.SetJsonPush (jsonPush);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setJsonPush' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setJsonPush", "(Ljava/lang/String;)V", "GetSetJsonPush_Ljava_lang_String_Handler")]
		public virtual unsafe void SetJsonPush (string? jsonPush)
		{
			// Creates a local Java string for the call and deletes it in the finally block; null
			// becomes a zero handle.
			IntPtr native_jsonPush = JNIEnv.NewString (jsonPush);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonPush);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setJsonPush.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonPush);
			}
		}

		/// <summary>
		/// Builds the callback for setLocation. The PPDD_V shape takes two doubles after the
		/// environment and this pointers.
		/// </summary>
		static Delegate GetSetLocation_DDHandler ()
		{
			if (cb_setLocation_DD == null)
				cb_setLocation_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDD_V) n_SetLocation_DD);
			return cb_setLocation_DD;
		}

		/// <summary>
		/// Java-to-managed path for setLocation. The two doubles arrive in declaration order,
		/// latitude then longitude.
		/// </summary>
		static void n_SetLocation_DD (IntPtr jnienv, IntPtr native__this, double latitude, double longitude)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLocation (latitude, longitude);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setLocation' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register ("setLocation", "(DD)V", "GetSetLocation_DDHandler")]
		public virtual unsafe void SetLocation (double latitude, double longitude)
		{
			// (DD)V key: two double parameters, no result.
			const string __id = "setLocation.(DD)V";
			// Two argument slots, filled in the order of the (DD) signature. Swapping them would
			// silently exchange latitude and longitude on the Java side, because both have the
			// same type.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (latitude);
			__args [1] = new JniArgumentValue (longitude);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Builds the callback for setNetworkConnected. Its parameter is a java.lang.Boolean
		/// object, not a primitive boolean.
		/// </summary>
		static Delegate GetSetNetworkConnected_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setNetworkConnected_Ljava_lang_Boolean_ == null)
				cb_setNetworkConnected_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNetworkConnected_Ljava_lang_Boolean_);
			return cb_setNetworkConnected_Ljava_lang_Boolean_;
		}

		/// <summary>
		/// Java-to-managed path for setNetworkConnected.
		/// </summary>
		static void n_SetNetworkConnected_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_networkConnected)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the boxed Java Boolean. A null reference stays null, so "unknown" remains
			// distinct from false.
			global::Java.Lang.Boolean? networkConnected = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_networkConnected, JniHandleOwnership.DoNotTransfer);
			__this.SetNetworkConnected (networkConnected);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setNetworkConnected' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[global::Android.Runtime.Register ("setNetworkConnected", "(Ljava/lang/Boolean;)V", "GetSetNetworkConnected_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetNetworkConnected (global::Java.Lang.Boolean? networkConnected)
		{
			// Passes the Boolean wrapper's handle, or IntPtr.Zero for null. A null argument
			// therefore reaches Java as null and not as false, which the primitive signature used
			// by PushSecure could not express.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((networkConnected == null) ? IntPtr.Zero : ((global::Java.Lang.Object) networkConnected).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNetworkConnected.(Ljava/lang/Boolean;)V", this, __args);
			} finally {
				// Keeps the Boolean wrapper alive until the Java call has finished with its
				// handle.
				global::System.GC.KeepAlive (networkConnected);
			}
		}

		/// <summary>
		/// Builds the callback for setNetworkSSID, which takes one java.lang.String.
		/// </summary>
		static Delegate GetSetNetworkSSID_Ljava_lang_String_Handler ()
		{
			if (cb_setNetworkSSID_Ljava_lang_String_ == null)
				cb_setNetworkSSID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNetworkSSID_Ljava_lang_String_);
			return cb_setNetworkSSID_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setNetworkSSID.
		/// </summary>
		static void n_SetNetworkSSID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_networkSSID)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; null stays null.
			string? networkSSID = JNIEnv.GetString (native_networkSSID, JniHandleOwnership.DoNotTransfer);
			__this.SetNetworkSSID (networkSSID);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setNetworkSSID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setNetworkSSID", "(Ljava/lang/String;)V", "GetSetNetworkSSID_Ljava_lang_String_Handler")]
		public virtual unsafe void SetNetworkSSID (string? networkSSID)
		{
			// Creates a local Java string for the call and releases it in the finally block.
			IntPtr native_networkSSID = JNIEnv.NewString (networkSSID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_networkSSID);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNetworkSSID.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_networkSSID);
			}
		}

		/// <summary>
		/// Builds the callback for setPermissionType, which takes one java.lang.String.
		/// </summary>
		static Delegate GetSetPermissionType_Ljava_lang_String_Handler ()
		{
			if (cb_setPermissionType_Ljava_lang_String_ == null)
				cb_setPermissionType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPermissionType_Ljava_lang_String_);
			return cb_setPermissionType_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setPermissionType.
		/// </summary>
		static void n_SetPermissionType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissionType)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; null stays null.
			string? permissionType = JNIEnv.GetString (native_permissionType, JniHandleOwnership.DoNotTransfer);
			__this.SetPermissionType (permissionType);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setPermissionType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setPermissionType", "(Ljava/lang/String;)V", "GetSetPermissionType_Ljava_lang_String_Handler")]
		public virtual unsafe void SetPermissionType (string? permissionType)
		{
			// Creates a local Java string for the call and releases it afterwards. A null
			// permissionType is sent as Java null.
			IntPtr native_permissionType = JNIEnv.NewString (permissionType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_permissionType);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPermissionType.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_permissionType);
			}
		}

		/// <summary>
		/// Builds the callback for setPushId, which takes one java.lang.String.
		/// </summary>
		static Delegate GetSetPushId_Ljava_lang_String_Handler ()
		{
			if (cb_setPushId_Ljava_lang_String_ == null)
				cb_setPushId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPushId_Ljava_lang_String_);
			return cb_setPushId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setPushId.
		/// </summary>
		static void n_SetPushId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushId)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; null stays null.
			string? pushId = JNIEnv.GetString (native_pushId, JniHandleOwnership.DoNotTransfer);
			__this.SetPushId (pushId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setPushId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setPushId", "(Ljava/lang/String;)V", "GetSetPushId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetPushId (string? pushId)
		{
			// Creates a local Java string for the call and deletes it in the finally block even if
			// the call throws.
			IntPtr native_pushId = JNIEnv.NewString (pushId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pushId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPushId.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_pushId);
			}
		}

		/// <summary>
		/// Builds the callback for setSendingId, which takes one java.lang.String.
		/// </summary>
		static Delegate GetSetSendingId_Ljava_lang_String_Handler ()
		{
			if (cb_setSendingId_Ljava_lang_String_ == null)
				cb_setSendingId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSendingId_Ljava_lang_String_);
			return cb_setSendingId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setSendingId.
		/// </summary>
		static void n_SetSendingId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sendingId)
		{
			global::Com.Eltevan.Android.Push.Api.Requests.EventRequest __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Api.Requests.EventRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string; null stays null.
			string? sendingId = JNIEnv.GetString (native_sendingId, JniHandleOwnership.DoNotTransfer);
			__this.SetSendingId (sendingId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='EventRequest']/method[@name='setSendingId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setSendingId", "(Ljava/lang/String;)V", "GetSetSendingId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSendingId (string? sendingId)
		{
			// Creates a local Java string for the call. The finally block deletes it whether or
			// not the Java method throws.
			IntPtr native_sendingId = JNIEnv.NewString (sendingId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sendingId);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSendingId.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_sendingId);
			}
		}
	}
}
