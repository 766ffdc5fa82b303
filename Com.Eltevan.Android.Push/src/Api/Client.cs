/*
 * Maps a Java class onto a managed peer type. Each public operation is a static method that packs
 * its managed arguments into JNI argument values and calls the Java static method with the
 * matching name and signature through the shared _members table. A null argument becomes a Java
 * null, and the one primitive, the status int of PutDevice, is passed by value. None of these
 * calls returns a value: the operations with a BaseCallback pass it on to Java, while those taking
 * only an EventRequest hand nothing back. The instance part only creates or wraps the Java object
 * and supplies the peer metadata the base class reads.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Api {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/api/Client", DoNotGenerateAcw=true)]
	public class Client : global::Com.Eltevan.Android.Commons.Api.BaseClient {

		/// <summary>
		/// JNI class handle for this Java type, taken from _members. 'new' hides the base class's
		/// class_ref, so code in this class resolves to its own Java class and not the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own _members makes member lookups made through the base class use
		/// this Java class instead of the parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class of this binding level, the same handle as class_ref, for
		/// base-class code that needs the class an instance was bound at.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass: the type _members was built for, which is Client
		/// itself, so a subclass reporting a different runtime type can be told apart from this
		/// binding.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// JNI reference or leaves it with the caller. The runtime uses this form when a Java
		/// Client reaches managed code without a managed peer.
		/// </summary>
		protected Client (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per Java class, shared by every instance and by the static methods. It holds
		/// the Java class name and caches method lookups keyed by the 'name.signature' strings used
		/// below, so those signatures must match the Java declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/api/Client", typeof (Client));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/constructor[@name='Client' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Client () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given IntPtr.Zero, so a non-zero Handle here means the peer
			// is already bound to a Java object, for example when Java itself started the
			// construction. In that case nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// Starts the Java object for the runtime type, which can be a managed subclass rather
			// than Client, using the no-argument signature; null means there are no arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Binds the new Java reference to this peer and takes ownership of the local
			// reference. This must happen before FinishCreateInstance, which works on this and
			// needs a handle by then.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);

			// Completes construction by running the Java no-argument constructor where the start
			// step did not already run it.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='deleteDeviceTopics' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.push.api.requests.DeviceRequest'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register ("deleteDeviceTopics", "(Lcom/eltevan/android/push/api/requests/DeviceRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public static unsafe void DeleteDeviceTopics (global::Com.Eltevan.Android.Push.Api.Requests.DeviceRequest? request, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback)
		{
			// Pattern shared by every static call below: build the JNI argument block, call the
			// Java static method, then keep the managed wrappers alive in finally. If the Java
			// method throws, the exception reaches managed code and the finally block still runs.
			try {
				// stackalloc gives exactly two slots, one per parameter in the signature. The
				// block lives only for this call, which is all JNI needs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each wrapper contributes its JNI handle. A null request becomes IntPtr.Zero,
				// which Java receives as null, so handling of null is left to the Java method.
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Resolves the static method by its 'name.signature' key and invokes it. The
				// trailing V means no result, so any outcome can only come back through callback.
				_members.StaticMethods.InvokeVoidMethod ("deleteDeviceTopics.(Lcom/eltevan/android/push/api/requests/DeviceRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", __args);
			} finally {
				// Only raw handles were passed, so without KeepAlive the wrappers could be
				// collected, and their Java references released, while Java is still using them.
				GC.KeepAlive (request);
				GC.KeepAlive (callback);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='getApplicationAll' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.push.api.requests.ApplicationRequest'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register ("getApplicationAll", "(Lcom/eltevan/android/push/api/requests/ApplicationRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public static unsafe void GetApplicationAll (global::Com.Eltevan.Android.Push.Api.Requests.ApplicationRequest? request, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback)
		{
			// Same pattern with an ApplicationRequest as the first argument. The signature key
			// must name that type, or the lookup finds no Java method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("getApplicationAll.(Lcom/eltevan/android/push/api/requests/ApplicationRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", __args);
			} finally {
				GC.KeepAlive (request);
				GC.KeepAlive (callback);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='getDevice' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.push.api.requests.DeviceRequest'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register ("getDevice", "(Lcom/eltevan/android/push/api/requests/DeviceRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public static unsafe void GetDevice (global::Com.Eltevan.Android.Push.Api.Requests.DeviceRequest? request, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback)
		{
			// Same two-slot layout as DeleteDeviceTopics. Only the method name in the key differs,
			// so identical arguments reach a different Java method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("getDevice.(Lcom/eltevan/android/push/api/requests/DeviceRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", __args);
			} finally {
				GC.KeepAlive (request);
				GC.KeepAlive (callback);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='getDeviceTopics' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.push.api.requests.DeviceRequest'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register ("getDeviceTopics", "(Lcom/eltevan/android/push/api/requests/DeviceRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public static unsafe void GetDeviceTopics (global::Com.Eltevan.Android.Push.Api.Requests.DeviceRequest? request, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback)
		{
			// Again a DeviceRequest and a callback. A null callback is also passed as a Java null,
			// with no managed check.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("getDeviceTopics.(Lcom/eltevan/android/push/api/requests/DeviceRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", __args);
			} finally {
				GC.KeepAlive (request);
				GC.KeepAlive (callback);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='postDevice' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.push.api.requests.DeviceRequest'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register ("postDevice", "(Lcom/eltevan/android/push/api/requests/DeviceRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public static unsafe void PostDevice (global::Com.Eltevan.Android.Push.Api.Requests.DeviceRequest? request, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback)
		{
			// Same argument shape as GetDevice. Which Java method runs depends only on the name
			// part of the key.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("postDevice.(Lcom/eltevan/android/push/api/requests/DeviceRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", __args);
			} finally {
				GC.KeepAlive (request);
				GC.KeepAlive (callback);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='postDeviceTopics' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.push.api.requests.DeviceRequest'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register ("postDeviceTopics", "(Lcom/eltevan/android/push/api/requests/DeviceRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public static unsafe void PostDeviceTopics (global::Com.Eltevan.Android.Push.Api.Requests.DeviceRequest? request, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback)
		{
			// Two-slot call like the other DeviceRequest operations, ending in postDeviceTopics on
			// the Java side.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("postDeviceTopics.(Lcom/eltevan/android/push/api/requests/DeviceRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", __args);
			} finally {
				GC.KeepAlive (request);
				GC.KeepAlive (callback);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='postEventLocation' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.push.api.requests.EventRequest']]"
		[global::Android.Runtime.Register ("postEventLocation", "(Lcom/eltevan/android/push/api/requests/EventRequest;)V", "")]
		public static unsafe void PostEventLocation (global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? request)
		{
			// Single-argument form with no callback, so the caller gets neither a return value nor
			// a notification from this side.
			try {
				// One slot, matching the single EventRequest parameter in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				_members.StaticMethods.InvokeVoidMethod ("postEventLocation.(Lcom/eltevan/android/push/api/requests/EventRequest;)V", __args);
			} finally {
				// Only request needs to stay alive, as it is the only wrapper whose handle was
				// passed.
				GC.KeepAlive (request);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='postEventPermission' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.push.api.requests.EventRequest']]"
		[global::Android.Runtime.Register ("postEventPermission", "(Lcom/eltevan/android/push/api/requests/EventRequest;)V", "")]
		public static unsafe void PostEventPermission (global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? request)
		{
			// Same one-argument EventRequest call as PostEventLocation, aimed at
			// postEventPermission.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				_members.StaticMethods.InvokeVoidMethod ("postEventPermission.(Lcom/eltevan/android/push/api/requests/EventRequest;)V", __args);
			} finally {
				GC.KeepAlive (request);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='postEventPush' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.push.api.requests.EventRequest']]"
		[global::Android.Runtime.Register ("postEventPush", "(Lcom/eltevan/android/push/api/requests/EventRequest;)V", "")]
		public static unsafe void PostEventPush (global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? request)
		{
			// One-argument EventRequest call, aimed at postEventPush.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				_members.StaticMethods.InvokeVoidMethod ("postEventPush.(Lcom/eltevan/android/push/api/requests/EventRequest;)V", __args);
			} finally {
				GC.KeepAlive (request);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='postEventVisit' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.push.api.requests.EventRequest']]"
		[global::Android.Runtime.Register ("postEventVisit", "(Lcom/eltevan/android/push/api/requests/EventRequest;)V", "")]
		public static unsafe void PostEventVisit (global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? request)
		{
			// One-argument EventRequest call, aimed at postEventVisit.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				_members.StaticMethods.InvokeVoidMethod ("postEventVisit.(Lcom/eltevan/android/push/api/requests/EventRequest;)V", __args);
			} finally {
				GC.KeepAlive (request);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='postPushReceivedEvent' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.push.api.requests.EventRequest']]"
		[global::Android.Runtime.Register ("postPushReceivedEvent", "(Lcom/eltevan/android/push/api/requests/EventRequest;)V", "")]
		public static unsafe void PostPushReceivedEvent (global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? request)
		{
			// One-argument EventRequest call, aimed at postPushReceivedEvent.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				_members.StaticMethods.InvokeVoidMethod ("postPushReceivedEvent.(Lcom/eltevan/android/push/api/requests/EventRequest;)V", __args);
			} finally {
				GC.KeepAlive (request);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='postSendCustomEvent' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.push.api.requests.EventRequest'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register ("postSendCustomEvent", "(Lcom/eltevan/android/push/api/requests/EventRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public static unsafe void PostSendCustomEvent (global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? request, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback)
		{
			// Unlike the single-argument event methods, this event call also forwards a callback,
			// using the same two-slot layout as the device calls.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("postSendCustomEvent.(Lcom/eltevan/android/push/api/requests/EventRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", __args);
			} finally {
				GC.KeepAlive (request);
				GC.KeepAlive (callback);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='postSendJourneyEvent' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.push.api.requests.EventRequest'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register ("postSendJourneyEvent", "(Lcom/eltevan/android/push/api/requests/EventRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public static unsafe void PostSendJourneyEvent (global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? request, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback)
		{
			// Two-slot EventRequest and callback call, aimed at postSendJourneyEvent.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("postSendJourneyEvent.(Lcom/eltevan/android/push/api/requests/EventRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", __args);
			} finally {
				GC.KeepAlive (request);
				GC.KeepAlive (callback);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='postSendNetworkEvent' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.push.api.requests.EventRequest'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register ("postSendNetworkEvent", "(Lcom/eltevan/android/push/api/requests/EventRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public static unsafe void PostSendNetworkEvent (global::Com.Eltevan.Android.Push.Api.Requests.EventRequest? request, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback)
		{
			// Two-slot EventRequest and callback call, aimed at postSendNetworkEvent.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("postSendNetworkEvent.(Lcom/eltevan/android/push/api/requests/EventRequest;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", __args);
			} finally {
				GC.KeepAlive (request);
				GC.KeepAlive (callback);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.api']/class[@name='Client']/method[@name='putDevice' and count(parameter)=3 and parameter[1][@type='com.eltevan.android.push.api.requests.DeviceRequest'] and parameter[2][@type='int'] and parameter[3][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
		[global::Android.Runtime.Register ("putDevice", "(Lcom/eltevan/android/push/api/requests/DeviceRequest;ILcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
		public static unsafe void PutDevice (global::Com.Eltevan.Android.Push.Api.Requests.DeviceRequest? request, int status, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback)
		{
			// Three slots, in the order of the Java signature (object, int, object). JNI matches
			// arguments by position, so __args must follow that order.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				// status goes as a plain Java int by value. It has no handle and needs no
				// KeepAlive, and every int value passes through unchanged.
				__args [1] = new JniArgumentValue (status);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("putDevice.(Lcom/eltevan/android/push/api/requests/DeviceRequest;ILcom/eltevan/android/commons/callbacks/BaseCallback;)V", __args);
			} finally {
				// Only the two object arguments are kept alive; status is a value and is not
				// tracked.
				GC.KeepAlive (request);
				GC.KeepAlive (callback);
			}
		}

	}
}
