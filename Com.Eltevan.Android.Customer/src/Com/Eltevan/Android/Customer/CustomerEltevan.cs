/*
 * Forwards managed calls to the Java singleton CustomerEltevan, which is reached through Instance.
 * Each method packs its arguments into a stack array of JNI values in the order of the Java
 * signature. It then invokes that exact Java method through _members, using its "name.signature"
 * key. In a finally block it keeps the managed arguments alive and frees any local references it
 * created. Every method is void in Java, so no data comes back directly; any outcome can only
 * reach the caller through the callback object. Null arguments go to Java as null.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace Com.Eltevan.Android.Customer {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.customer']/class[@name='CustomerEltevan']"
	[global::Android.Runtime.Register ("com/eltevan/android/customer/CustomerEltevan", DoNotGenerateAcw=true)]
	public sealed class CustomerEltevan : global::Java.Lang.Object {
		/// <java-name>
		/// INSTANCE
		/// </java-name>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Eltevan.Android.Customer.CustomerEltevan Instance {
			// Reads the Java static INSTANCE field on every access. GetObject with
			// TransferLocalRef wraps the returned local reference and releases it, so callers get
			// a managed wrapper, not a raw handle.
			get {
				const string __id = "INSTANCE.Lcom/eltevan/android/customer/CustomerEltevan;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.CustomerEltevan> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the singleton or another existing Java object is wrapped; transfer tells the
		/// base whether this wrapper takes over the incoming reference.
		/// </summary>
		internal CustomerEltevan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once for the type. Every field and method key in this class is resolved against
		/// the Java class named here, so a wrong name or signature shows up as a JNI lookup failure
		/// on first use.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/customer/CustomerEltevan", typeof (CustomerEltevan));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer']/class[@name='CustomerEltevan']/method[@name='deleteValuesFromCustomerFields' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.ArrayList'] and parameter[3][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
		[global::Android.Runtime.Register ("deleteValuesFromCustomerFields", "(Landroid/content/Context;Ljava/util/ArrayList;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
		public unsafe void DeleteValuesFromCustomerFields (global::Android.Content.Context? context, global::System.Collections.Generic.IList<string?>? fieldNames, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback? callback)
		{
			// Converts the managed list into a Java list and returns a local reference to it; a
			// null list becomes Java null.
			IntPtr native_fieldNames = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (fieldNames);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Argument order must match the JNI signature: Context, ArrayList,
				// CustomerCallback. A null context or callback is passed as IntPtr.Zero, which
				// Java receives as null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_fieldNames);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// A nonvirtual invoke calls exactly this Java method. The key is the Java name, a
				// dot, and the JNI signature, which ends in V for void.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("deleteValuesFromCustomerFields.(Landroid/content/Context;Ljava/util/ArrayList;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
			} finally {
				// KeepAlive holds the managed wrappers until the call has returned. Without it
				// they could be finalized, dropping their Java references while Java is still
				// using the handles.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (fieldNames);
				global::System.GC.KeepAlive (callback);
				// This runs in finally so the list reference is freed even if the Java call
				// throws; JNI local references are limited within a native frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fieldNames);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer']/class[@name='CustomerEltevan']/method[@name='getCustomer' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
		[global::Android.Runtime.Register ("getCustomer", "(Landroid/content/Context;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
		public unsafe void GetCustomer (global::Android.Content.Context? context, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback? callback)
		{
			// Both arguments are already Java objects, so nothing is converted and the finally
			// block only has to keep them alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("getCustomer.(Landroid/content/Context;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer']/class[@name='CustomerEltevan']/method[@name='getCustomerInformation' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.ArrayList'] and parameter[3][@type='com.eltevan.android.customer.callbacks.CustomerFieldCallback']]"
		[global::Android.Runtime.Register ("getCustomerInformation", "(Landroid/content/Context;Ljava/util/ArrayList;Lcom/eltevan/android/customer/callbacks/CustomerFieldCallback;)V", "")]
		public unsafe void GetCustomerInformation (global::Android.Content.Context? context, global::System.Collections.Generic.IList<string?>? fieldNames, global::Com.Eltevan.Android.Customer.Callbacks.CustomerFieldCallback? callback)
		{
			// Same list handling as DeleteValuesFromCustomerFields. The third argument, however,
			// is a CustomerFieldCallback, a different Java type from CustomerCallback, as the
			// signature key requires.
			IntPtr native_fieldNames = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (fieldNames);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_fieldNames);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("getCustomerInformation.(Landroid/content/Context;Ljava/util/ArrayList;Lcom/eltevan/android/customer/callbacks/CustomerFieldCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (fieldNames);
				global::System.GC.KeepAlive (callback);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fieldNames);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer']/class[@name='CustomerEltevan']/method[@name='link' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.commons.models.Channel'] and parameter[3][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
		[global::Android.Runtime.Register ("link", "(Landroid/content/Context;Lcom/eltevan/android/commons/models/Channel;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
		public unsafe void Link (global::Android.Content.Context? context, global::Com.Eltevan.Android.Commons.Models.Channel? channel, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback? callback)
		{
			// Link and Unlink take the same three arguments in the same order; they differ only in
			// which Java method the key names.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (channel == null ? IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("link.(Landroid/content/Context;Lcom/eltevan/android/commons/models/Channel;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (channel);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer']/class[@name='CustomerEltevan']/method[@name='sendCustomEvent' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
		[global::Android.Runtime.Register ("sendCustomEvent", "(Landroid/content/Context;Ljava/lang/String;Lorg/json/JSONObject;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
		public unsafe void SendCustomEvent (global::Android.Content.Context? context, string? eventCode, global::Org.Json.JSONObject? customData, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback? callback)
		{
			// eventCode is copied into a new Java string, so only that local reference must be
			// freed afterwards; a null eventCode is sent as Java null.
			IntPtr native_eventCode = JNIEnv.NewString (eventCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_eventCode);
				// customData is passed by its handle, not copied, so Java works on the same
				// JSONObject; that is why it is kept alive below, unlike eventCode.
				__args [2] = new JniArgumentValue (customData == null ? IntPtr.Zero : ((global::Java.Lang.Object) customData).Handle);
				__args [3] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendCustomEvent.(Landroid/content/Context;Ljava/lang/String;Lorg/json/JSONObject;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (customData);
				global::System.GC.KeepAlive (callback);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer']/class[@name='CustomerEltevan']/method[@name='unlink' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.commons.models.Channel'] and parameter[3][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
		[global::Android.Runtime.Register ("unlink", "(Landroid/content/Context;Lcom/eltevan/android/commons/models/Channel;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
		public unsafe void Unlink (global::Android.Content.Context? context, global::Com.Eltevan.Android.Commons.Models.Channel? channel, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback? callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (channel == null ? IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Keep this key in step with Link if either signature changes, because both are
				// resolved the same way through _members.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("unlink.(Landroid/content/Context;Lcom/eltevan/android/commons/models/Channel;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (channel);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer']/class[@name='CustomerEltevan']/method[@name='updateValueToCustomerFields' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
		[global::Android.Runtime.Register ("updateValueToCustomerFields", "(Landroid/content/Context;Lorg/json/JSONObject;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
		public unsafe void UpdateValueToCustomerFields (global::Android.Content.Context? context, global::Org.Json.JSONObject? fields, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback? callback)
		{
			// The values travel as a JSONObject handle rather than a converted list, so, unlike
			// DeleteValuesFromCustomerFields, nothing has to be freed in the finally block.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (fields == null ? IntPtr.Zero : ((global::Java.Lang.Object) fields).Handle);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("updateValueToCustomerFields.(Landroid/content/Context;Lorg/json/JSONObject;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (fields);
				global::System.GC.KeepAlive (callback);
			}
		}

	}
}
