/*
 * Exposes a Java request object to C# through JNI. Callers build it from an Android Context, read
 * and write its channel, custom data, ids, event type, field names, fields and link, and ask it
 * for further BaseRequest objects. The object's data lives on the Java side and the wrapper holds
 * only a handle. Each member looks up a Java method by a name-and-signature string through the
 * shared static _members, calls it on that handle, and turns the result into a managed wrapper or
 * string. A handle must be attached by one of the constructors before any other member is used.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Customer.Api.Requests
{
	/// <summary>
	/// Binds this type to the Java class path given here. DoNotGenerateAcw=true means no Java-side
	/// counterpart class is produced for it, so the named Java class is used as it is.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/customer/api/requests/CustomerRequest", DoNotGenerateAcw=true)]
	public sealed class CustomerRequest : global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest {
		/// <summary>
		/// Shared by all CustomerRequest instances. It resolves the Java class and looks up each
		/// method by the __id strings below. A mistyped name or signature therefore fails only when
		/// that member is called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/api/requests/CustomerRequest", typeof (CustomerRequest));

		/// <summary>
		/// Hides the base class's class_ref, so code that reads it through this type gets the JNI
		/// class reference of this Java class rather than BaseRequest's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class code makes its JNI calls through this property. Overriding it routes those
		/// calls through this class's lookups instead of BaseRequest's.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType below, this tells the runtime which Java class and managed
		/// type this wrapper stands for. The runtime uses them to decide how members inherited from
		/// the base class dispatch on this object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example when
		/// GetObject&lt;CustomerRequest&gt; is asked to present a handle from Java as this type.
		/// transfer says whether the wrapper takes over the given reference or leaves it with the
		/// caller.
		/// </summary>
		internal CustomerRequest (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps to the Java constructor whose descriptor "(Landroid/content/Context;)V" means one
		/// Context argument and no return value.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "Unable to map dynamically invoked constructor")]
		public unsafe CustomerRequest (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so the handle is normally zero here. If a Java
			// object is already attached, the method returns without creating a second one.
			if (((global::Android.Runtime.IJavaObject) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context reaches Java as a null reference (IntPtr.Zero). Otherwise the
				// context's existing handle is passed, so no new JNI reference is created that
				// would need deleting.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Allocates the Java object for this.GetType() but does not yet run its
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				// Attaches the new object to this wrapper and hands over the local reference. This
				// happens before the next call runs the Java constructor with __args, so the
				// wrapper is bound while that constructor executes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed context reachable until the Java constructor has returned, so
				// a collection cannot release its handle while Java is still using it.
				global::System.GC.KeepAlive (context);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		public unsafe global::Com.Eltevan.Android.Commons.Models.Channel? Channel {
			[global::Android.Runtime.Register ("getChannel", "()Lcom/eltevan/android/commons/models/Channel;", "")]
			get {
				// Each __id is the Java method name, a dot, and its JNI descriptor. Here
				// "()L...Channel;" means no arguments and a Channel result. The string must match
				// the Java method exactly for the lookup to succeed.
				const string __id = "getChannel.()Lcom/eltevan/android/commons/models/Channel;";
				// The non-virtual call runs this Java class's own getChannel, even when the
				// object's actual Java class overrides it. Every other member in this type calls
				// Java the same way.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the returned wrapper take over the call's local reference.
				// A null result from Java comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.Channel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
			[global::Android.Runtime.Register ("setChannel", "(Lcom/eltevan/android/commons/models/Channel;)V", "")]
			set {
				const string __id = "setChannel.(Lcom/eltevan/android/commons/models/Channel;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java setter returns. No JNI reference was
					// created here, so none has to be deleted, unlike the string setters below.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		public unsafe global::Org.Json.JSONObject? CustomData {
			[global::Android.Runtime.Register ("getCustomData", "()Lorg/json/JSONObject;", "")]
			get {
				const string __id = "getCustomData.()Lorg/json/JSONObject;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
			[global::Android.Runtime.Register ("setCustomData", "(Lorg/json/JSONObject;)V", "")]
			set {
				const string __id = "setCustomData.(Lorg/json/JSONObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the JSONObject's own handle, so Java receives that object itself
					// rather than a serialized form of it.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Only a getter is bound, so this property cannot be assigned from C#. Every read makes a
		/// fresh JNI call, and nothing is cached on the managed side.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		public unsafe global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? CustomerFieldRequest {
			[global::Android.Runtime.Register ("getCustomerFieldRequest", "()Lcom/eltevan/android/commons/api/requests/BaseRequest;", "")]
			get {
				const string __id = "getCustomerFieldRequest.()Lcom/eltevan/android/commons/api/requests/BaseRequest;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		public unsafe string? CustomerId {
			[global::Android.Runtime.Register ("getCustomerId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCustomerId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString converts the returned java.lang.String into a managed string and
				// releases the local reference. A null Java string gives null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
			[global::Android.Runtime.Register ("setCustomerId", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setCustomerId.(Ljava/lang/String;)V";
				// NewString creates a new local Java string from value, or yields IntPtr.Zero when
				// value is null so that Java receives null. The finally below deletes this local
				// reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting in finally frees the local reference even if the Java setter
					// throws. Without it, repeated assignments would pile up local references on
					// the calling thread.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		public unsafe string? DeviceId {
			[global::Android.Runtime.Register ("getDeviceId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDeviceId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Uses the same string conversion as CustomerId, but reads through getDeviceId.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
			[global::Android.Runtime.Register ("setDeviceId", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setDeviceId.(Ljava/lang/String;)V";
				// As in CustomerId, this creates a local string reference that the finally block
				// must delete.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		public unsafe string? EventType {
			[global::Android.Runtime.Register ("getEventType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getEventType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// A null Java string from getEventType comes back as a null managed string.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
			[global::Android.Runtime.Register ("setEventType", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setEventType.(Ljava/lang/String;)V";
				// A null value becomes IntPtr.Zero, so setEventType receives a Java null.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		public unsafe global::System.Collections.Generic.IList<string?>? FieldNames {
			// The Java method returns a java.util.ArrayList, which is presented here as
			// IList<string?>.
			[global::Android.Runtime.Register ("getFieldNames", "()Ljava/util/ArrayList;", "")]
			get {
				const string __id = "getFieldNames.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// FromJniHandle takes over the call's local reference when it builds the managed
				// list view, and each read calls getFieldNames again.
				return global::Android.Runtime.JavaList<string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef) ;
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
			[global::Android.Runtime.Register ("setFieldNames", "(Ljava/util/ArrayList;)V", "")]
			set {
				const string __id = "setFieldNames.(Ljava/util/ArrayList;)V";
				// ToLocalJniHandle produces a local JNI reference to a Java list for value.
				// setFieldNames receives it as its ArrayList argument.
				IntPtr native_value = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Unlike the object setters, this setter needs both steps: the local list
					// reference made above is deleted, and value is kept reachable until the Java
					// call has returned.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		public unsafe global::Org.Json.JSONObject? Fields {
			[global::Android.Runtime.Register ("getFields", "()Lorg/json/JSONObject;", "")]
			get {
				// Reads through getFields, which is a separate Java accessor from getCustomData
				// even though both hold a JSONObject.
				const string __id = "getFields.()Lorg/json/JSONObject;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
			[global::Android.Runtime.Register ("setFields", "(Lorg/json/JSONObject;)V", "")]
			set {
				const string __id = "setFields.(Lorg/json/JSONObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// As with CustomData, null reaches Java as IntPtr.Zero, and a non-null value
					// passes its existing handle without creating a new reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		public unsafe string? Link {
			[global::Android.Runtime.Register ("getLink", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getLink.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Uses the same GetString conversion as the other string getters: the local
				// reference is released and null maps to null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
			[global::Android.Runtime.Register ("setLink", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setLink.(Ljava/lang/String;)V";
				// Creates the local Java string for setLink, which the finally block deletes
				// whether or not the call succeeds.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		[global::Android.Runtime.Register ("deleteCustomerFieldRequest", "()Lcom/eltevan/android/commons/api/requests/BaseRequest;", "")]
		public unsafe global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? DeleteCustomerFieldRequest ()
		{
			// The descriptor "()L...BaseRequest;" means no arguments and a BaseRequest result.
			// This is why null is passed for the argument array on the next line.
			const string __id = "deleteCustomerFieldRequest.()Lcom/eltevan/android/commons/api/requests/BaseRequest;";
			// Invokes deleteCustomerFieldRequest on this object's Java handle. Whatever
			// BaseRequest the Java method builds is returned.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Wraps the result as BaseRequest, giving it ownership of the local reference. A null
			// result from Java stays null.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		[global::Android.Runtime.Register ("getCustomerRequest", "()Lcom/eltevan/android/commons/api/requests/BaseRequest;", "")]
		public unsafe global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? GetCustomerRequest ()
		{
			// This is a method, not a property, so each invocation calls getCustomerRequest on the
			// Java object again.
			const string __id = "getCustomerRequest.()Lcom/eltevan/android/commons/api/requests/BaseRequest;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		[global::Android.Runtime.Register ("postAndDeleteCustomerLinkRequest", "()Lcom/eltevan/android/commons/api/requests/BaseRequest;", "")]
		public unsafe global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? PostAndDeleteCustomerLinkRequest ()
		{
			// Follows the same no-argument, non-virtual call pattern as the other request methods,
			// this time against postAndDeleteCustomerLinkRequest.
			const string __id = "postAndDeleteCustomerLinkRequest.()Lcom/eltevan/android/commons/api/requests/BaseRequest;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		[global::Android.Runtime.Register ("putCustomerFieldRequest", "()Lcom/eltevan/android/commons/api/requests/BaseRequest;", "")]
		public unsafe global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? PutCustomerFieldRequest ()
		{
			// Calls putCustomerFieldRequest, which has no arguments. The descriptor must stay in
			// step with the Register attribute above for the lookup to resolve.
			const string __id = "putCustomerFieldRequest.()Lcom/eltevan/android/commons/api/requests/BaseRequest;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer can't statically infer interface implementation.")]
		[global::Android.Runtime.Register ("sendCustomEvent", "()Lcom/eltevan/android/commons/api/requests/BaseRequest;", "")]
		public unsafe global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest? SendCustomEvent ()
		{
			// Calls sendCustomEvent and wraps its BaseRequest result with TransferLocalRef, like
			// the other request methods in this type.
			const string __id = "sendCustomEvent.()Lcom/eltevan/android/commons/api/requests/BaseRequest;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
