/*
 * Exposes a Java client class to managed code. Every public member forwards to a Java constructor
 * or static method through JNI, found by name and type signature in the peer table held in
 * _members. The static request methods all follow one pattern. Each managed argument becomes its
 * Java handle, with null becoming a zero handle that Java receives as null. The handles are packed
 * into a stack-allocated argument block, the Java void method is invoked, and each argument is
 * kept reachable until the call returns. Since none of them return a value, results can reach the
 * caller only through the callback argument, and PostDevice and the three PostEvent methods take
 * none.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Eltevan.Android.Commons.Api;
using Com.Eltevan.Android.Inapp.Api.Request;
using Com.Eltevan.Android.Inapp.Callbacks;


namespace Com.Eltevan.Android.Inapp.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.api']/class[@name='InAppClient']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/api/InAppClient", DoNotGenerateAcw=true)]
	public class InAppClient : global::Com.Eltevan.Android.Commons.Api.BaseClient
	{
		/// <summary>
		/// Binds this managed type to the Java class named in the string. Every constructor and
		/// method below finds its Java target through this table by an exact "name.(signature)"
		/// string, so a renamed or re-signed Java member makes that call fail at run time rather
		/// than at compile time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/api/InAppClient", typeof (InAppClient));

		/// <summary>
		/// Hides the base class's class_ref so that reading it through this type yields the JNI
		/// class handle of this Java class, not of the base.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, reports the Java class and managed type at which this
			// binding level sits. The base compares these with an instance's actual runtime type
			// when it decides how to dispatch to Java.
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// Used to wrap a Java object that already exists and creates no new one. transfer tells
		/// whether the wrapper takes over the JNI reference it is given or leaves it with the
		/// caller.
		/// </summary>
		protected InAppClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.api']/class[@name='InAppClient']/constructor[@name='InAppClient' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe InAppClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already backs this instance, for example one
			// set while Java constructed a managed subclass. A second Java object must then not be
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero) {
				return;
			}

			// Allocates for this.GetType() rather than InAppClient, so a managed subclass gets an
			// object of its own Java class. "()V" selects the Java no-argument constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);

			// Stores the new reference before construction finishes, so Java code calling back
			// into this object during construction finds this managed peer. TransferLocalRef hands
			// the local reference over to the wrapper.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);

			// Completes the two-step construction begun by StartCreateInstance. Both calls must
			// use the same signature string.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.api']/class[@name='InAppClient']/method[@name='getApplicationWithInAppChannel' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.inapp.api.request.InAppApplicationRequest'] and parameter[3][@type='com.eltevan.android.inapp.callbacks.InAppApplicationCallback']]"
		[global::Android.Runtime.Register ("getApplicationWithInAppChannel", "(Landroid/content/Context;Lcom/eltevan/android/inapp/api/request/InAppApplicationRequest;Lcom/eltevan/android/inapp/callbacks/InAppApplicationCallback;)V", "")]
		public unsafe static void GetApplicationWithInAppChannel (global::Android.Content.Context context, global::Com.Eltevan.Android.Inapp.Api.Request.InAppApplicationRequest request, global::Com.Eltevan.Android.Inapp.Callbacks.InAppApplicationCallback callback)
		{
			// The try/finally makes the KeepAlive calls run even when the Java call throws.
			try {
				// The argument block lives on the stack only for this call. Its slot count must
				// equal the signature's parameter count, three here, filled in Java parameter
				// order: context, request, callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null managed argument becomes a zero handle, which Java sees as null. What the
				// Java method does with a null context, request or callback is decided on the Java
				// side.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Static dispatch on the Java class, with no instance involved. Because the method
				// returns void, any outcome reaches the caller through the callback passed in slot
				// 2.
				_members.StaticMethods.InvokeVoidMethod ("getApplicationWithInAppChannel.(Landroid/content/Context;Lcom/eltevan/android/inapp/api/request/InAppApplicationRequest;Lcom/eltevan/android/inapp/callbacks/InAppApplicationCallback;)V", __args);
			} finally {
				// Keeps each wrapper reachable until the Java call returns, so the garbage
				// collector cannot finalize a wrapper and release its handle while Java still uses
				// it.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.api']/class[@name='InAppClient']/method[@name='getAudiences' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.api.request.InAppAudiencesRequest'] and parameter[2][@type='com.eltevan.android.inapp.callbacks.InAppAudienceCallback']]"
		[global::Android.Runtime.Register ("getAudiences", "(Lcom/eltevan/android/inapp/api/request/InAppAudiencesRequest;Lcom/eltevan/android/inapp/callbacks/InAppAudienceCallback;)V", "")]
		public unsafe static void GetAudiences (global::Com.Eltevan.Android.Inapp.Api.Request.InAppAudiencesRequest request, global::Com.Eltevan.Android.Inapp.Callbacks.InAppAudienceCallback callback)
		{
			try {
				// Same pattern as GetApplicationWithInAppChannel but without a context: two slots,
				// request then callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("getAudiences.(Lcom/eltevan/android/inapp/api/request/InAppAudiencesRequest;Lcom/eltevan/android/inapp/callbacks/InAppAudienceCallback;)V", __args);
			} finally {
				// Both arguments stay reachable for the whole Java call, as in the other methods.
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.api']/class[@name='InAppClient']/method[@name='getInAppCampaign' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.api.request.CampaignInAppRequest'] and parameter[2][@type='com.eltevan.android.inapp.callbacks.InAppCallback']]"
		[global::Android.Runtime.Register ("getInAppCampaign", "(Lcom/eltevan/android/inapp/api/request/CampaignInAppRequest;Lcom/eltevan/android/inapp/callbacks/InAppCallback;)V", "")]
		public unsafe static void GetInAppCampaign (global::Com.Eltevan.Android.Inapp.Api.Request.CampaignInAppRequest request, global::Com.Eltevan.Android.Inapp.Callbacks.InAppCallback? callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Only this callback parameter is declared nullable, but every callback parameter
				// in this class maps null to a zero handle the same way.
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("getInAppCampaign.(Lcom/eltevan/android/inapp/api/request/CampaignInAppRequest;Lcom/eltevan/android/inapp/callbacks/InAppCallback;)V", __args);
			} finally {
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.api']/class[@name='InAppClient']/method[@name='getTopics' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.api.request.InAppTopicRequest'] and parameter[2][@type='com.eltevan.android.inapp.callbacks.InAppTopicListCallback']]"
		[global::Android.Runtime.Register ("getTopics", "(Lcom/eltevan/android/inapp/api/request/InAppTopicRequest;Lcom/eltevan/android/inapp/callbacks/InAppTopicListCallback;)V", "")]
		public unsafe static void GetTopics (global::Com.Eltevan.Android.Inapp.Api.Request.InAppTopicRequest request, global::Com.Eltevan.Android.Inapp.Callbacks.InAppTopicListCallback callback)
		{
			try {
				// Two slots in Java parameter order: the topic request, then the list callback
				// that receives the outcome.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("getTopics.(Lcom/eltevan/android/inapp/api/request/InAppTopicRequest;Lcom/eltevan/android/inapp/callbacks/InAppTopicListCallback;)V", __args);
			} finally {
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.api']/class[@name='InAppClient']/method[@name='postDevice' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.api.request.InAppDeviceRequest']]"
		[global::Android.Runtime.Register ("postDevice", "(Lcom/eltevan/android/inapp/api/request/InAppDeviceRequest;)V", "")]
		public unsafe static void PostDevice (global::Com.Eltevan.Android.Inapp.Api.Request.InAppDeviceRequest request)
		{
			try {
				// One slot and no callback, so apart from an exception raised by the Java call,
				// the caller learns nothing back from this method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				_members.StaticMethods.InvokeVoidMethod ("postDevice.(Lcom/eltevan/android/inapp/api/request/InAppDeviceRequest;)V", __args);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.api']/class[@name='InAppClient']/method[@name='postEventClickRequest' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.api.request.EventInAppRequest']]"
		[global::Android.Runtime.Register ("postEventClickRequest", "(Lcom/eltevan/android/inapp/api/request/EventInAppRequest;)V", "")]
		public unsafe static void PostEventClickRequest (global::Com.Eltevan.Android.Inapp.Api.Request.EventInAppRequest? request)
		{
			try {
				// request is declared nullable; a null request reaches Java as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				// Targets postEventClickRequest; PostEventPrintRequest takes the same request
				// type, so one EventInAppRequest object can be passed to either.
				_members.StaticMethods.InvokeVoidMethod ("postEventClickRequest.(Lcom/eltevan/android/inapp/api/request/EventInAppRequest;)V", __args);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.api']/class[@name='InAppClient']/method[@name='postEventForm' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.api.request.InAppFormRequest']]"
		[global::Android.Runtime.Register ("postEventForm", "(Lcom/eltevan/android/inapp/api/request/InAppFormRequest;)V", "")]
		public unsafe static void PostEventForm (global::Com.Eltevan.Android.Inapp.Api.Request.InAppFormRequest? request)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				// Sends a form request; like the other Post methods it has no callback and returns
				// nothing.
				_members.StaticMethods.InvokeVoidMethod ("postEventForm.(Lcom/eltevan/android/inapp/api/request/InAppFormRequest;)V", __args);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.api']/class[@name='InAppClient']/method[@name='postEventPrintRequest' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.api.request.EventInAppRequest']]"
		[global::Android.Runtime.Register ("postEventPrintRequest", "(Lcom/eltevan/android/inapp/api/request/EventInAppRequest;)V", "")]
		public unsafe static void PostEventPrintRequest (global::Com.Eltevan.Android.Inapp.Api.Request.EventInAppRequest? request)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				// Same request type as PostEventClickRequest but a different Java method, chosen
				// only by the name in this string.
				_members.StaticMethods.InvokeVoidMethod ("postEventPrintRequest.(Lcom/eltevan/android/inapp/api/request/EventInAppRequest;)V", __args);
			} finally {
				global::System.GC.KeepAlive (request);
			}
		}
	}
}
