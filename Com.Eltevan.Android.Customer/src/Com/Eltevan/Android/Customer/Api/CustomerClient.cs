/*
 * Exposes a set of Java customer-API classes to C# by forwarding calls over JNI. CustomerClient is
 * reached through its static Instance and turns each request method into a call on the matching
 * Java method, passing a request and a callback; none of these returns anything, so any outcome
 * must arrive through that callback. CustomerFieldCallback runs the other way: Java invokes its
 * registered static n_ methods, which find the managed object and dispatch to OnError, OnFail or
 * an OnSuccess overload that a C# subclass supplies. CustomerResponse only builds its Java
 * counterpart from a context and a callback, and CustomerFieldCallbackInvoker wraps Java objects
 * of the abstract callback type when no managed subclass is at hand. Each type keeps one static
 * member table keyed by JNI class names and signature strings, and those strings must match the
 * Java classes exactly.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidApp = Android.App;
using AndroidContent = Android.Content;
using AndroidGraph = Android.Graphics;
using Java.Interop;
using Java.Lang;
using Com.Eltevan.Android.Commons.Models;
using Org.Json;
using Java.Util;
using Com.Eltevan.Android.Commons.Callbacks;
using Com.Eltevan.Android.Customer.Models;

namespace Com.Eltevan.Android.Customer.Api
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.customer.api']/class[@name='CustomerClient']"
    [Register("com/eltevan/android/customer/api/CustomerClient", DoNotGenerateAcw=true)]
    public sealed class CustomerClient : global::Com.Eltevan.Android.Commons.Api.BaseClient
    {
        /// <summary>
        /// Static accessor for the Java INSTANCE field; no public constructor is declared here, so
        /// callers reach the client only through this property.
        /// </summary>
        [Register ("INSTANCE")]
        public static global::Com.Eltevan.Android.Customer.Api.CustomerClient Instance {
            get {
                // Each read fetches the static field over JNI and hands the returned local
                // reference to GetObject with TransferLocalRef, so the wrapper takes that
                // reference over; if a managed wrapper is already registered for the Java object
                // it is reused, otherwise one is built through the internal handle constructor.
                return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Api.CustomerClient> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/eltevan/android/customer/api/CustomerClient;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Internal access to the JNI class reference that _members resolved from the class name
        /// string.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Routes every JNI member lookup of this wrapper through this type's static table rather
        /// than the one of BaseClient.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
        /// wrapper binds; both come from the same _members entry, so they cannot drift apart.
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
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the given reference or leaves it with the caller. GetObject reaches this constructor
        /// when it has to make a new wrapper, as in Instance.
        /// </summary>
        internal CustomerClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Binds the JNI class name to this managed type; methods are looked up by the
        /// name-plus-descriptor strings used below, so a mismatch with the Java class shows up only
        /// when that member is first called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/api/CustomerClient", typeof (CustomerClient));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.api']/class[@name='CustomerClient']/method[@name='deleteCustomerField' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.customer.api.requests.CustomerRequest'] and parameter[2][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
        [Register ("deleteCustomerField", "(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
        unsafe public void DeleteCustomerField (global::Com.Eltevan.Android.Customer.Api.Requests.CustomerRequest request, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback callback)
        {
            // Forwards to the Java deleteCustomerField; because nothing is returned, success or
            // failure can reach the caller only through callback.
            try {
                // Two argument slots on the stack, one per Java parameter, released when the
                // method returns; their order must follow the JNI descriptor.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null request becomes IntPtr.Zero, which Java receives as null; nothing on this
                // side rejects it, so null handling is left to the Java method.
                __args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object)request).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                // Nonvirtual call: the sealed client always runs the Java class's own
                // deleteCustomerField, found by the exact name-plus-descriptor string.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("deleteCustomerField.(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
            } finally {
                // Keeps request and callback reachable until the JNI call has returned; without
                // this the managed wrappers could be collected mid-call and their handles released
                // while Java still uses them.
                GC.KeepAlive (request);
                GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.api']/class[@name='CustomerClient']/method[@name='deleteCustomerLink' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.customer.api.requests.CustomerRequest'] and parameter[2][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
        [Register ("deleteCustomerLink", "(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
        unsafe public void DeleteCustomerLink (global::Com.Eltevan.Android.Customer.Api.Requests.CustomerRequest request, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback callback)
        {
            // Same marshaling as DeleteCustomerField, aimed at the Java deleteCustomerLink; a null
            // callback also crosses as Java null.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object)request).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                // The descriptor lists CustomerRequest then CustomerCallback, matching __args [0]
                // and __args [1].
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("deleteCustomerLink.(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
            } finally {
                GC.KeepAlive (request);
                GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.api']/class[@name='CustomerClient']/method[@name='getCustomer' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.customer.api.requests.CustomerRequest'] and parameter[2][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
        [Register ("getCustomer", "(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
        unsafe public void GetCustomer (global::Com.Eltevan.Android.Customer.Api.Requests.CustomerRequest request, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback callback)
        {
            // Forwards to getCustomer; the method itself returns nothing, so any fetched data has
            // to come back through callback.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object)request).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                // Resolved by string at call time, so renaming getCustomer on the Java side breaks
                // this call only when it runs.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("getCustomer.(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
            } finally {
                // Same keep-alive rule as above: both wrappers must outlive the JNI call.
                GC.KeepAlive (request);
                GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.api']/class[@name='CustomerClient']/method[@name='getCustomerField' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.customer.api.requests.CustomerRequest'] and parameter[2][@type='com.eltevan.android.customer.callbacks.CustomerFieldCallback']]"
        [Register ("getCustomerField", "(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerFieldCallback;)V", "")]
        unsafe public void GetCustomerField (global::Com.Eltevan.Android.Customer.Api.Requests.CustomerRequest request, global::Com.Eltevan.Android.Customer.Callbacks.CustomerFieldCallback callback)
        {
            // Differs from the other calls only in its callback type: CustomerFieldCallback, whose
            // abstract OnSuccess takes a list of CustomerField.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object)request).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                // The second descriptor parameter is CustomerFieldCallback; if the Java method
                // were declared with another callback class, this string lookup would fail at call
                // time.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("getCustomerField.(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerFieldCallback;)V", this, __args);
            } finally {
                GC.KeepAlive (request);
                GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.api']/class[@name='CustomerClient']/method[@name='postCustomJourneyEvent' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.customer.api.requests.CustomerRequest'] and parameter[2][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
        [Register ("postCustomJourneyEvent", "(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
        unsafe public void PostCustomJourneyEvent (global::Com.Eltevan.Android.Customer.Api.Requests.CustomerRequest request, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback callback)
        {
            // Forwards to postCustomJourneyEvent with the same request and callback pair as the
            // other client calls.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object)request).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                // Nonvirtual, so the Java class's own postCustomJourneyEvent runs.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("postCustomJourneyEvent.(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
            } finally {
                GC.KeepAlive (request);
                GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.api']/class[@name='CustomerClient']/method[@name='postCustomerLink' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.customer.api.requests.CustomerRequest'] and parameter[2][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
        [Register ("postCustomerLink", "(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
        unsafe public void PostCustomerLink (global::Com.Eltevan.Android.Customer.Api.Requests.CustomerRequest request, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback callback)
        {
            // Forwards to postCustomerLink; the counterpart of DeleteCustomerLink, using the same
            // argument layout.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object)request).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                // Descriptor must match the Java postCustomerLink exactly, parameter types
                // included.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("postCustomerLink.(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
            } finally {
                GC.KeepAlive (request);
                GC.KeepAlive (callback);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.api']/class[@name='CustomerClient']/method[@name='putCustomerField' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.customer.api.requests.CustomerRequest'] and parameter[2][@type='com.eltevan.android.customer.callbacks.CustomerCallback']]"
        [Register ("putCustomerField", "(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", "")]
        unsafe public void PutCustomerField (global::Com.Eltevan.Android.Customer.Api.Requests.CustomerRequest request, global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback callback)
        {
            // Forwards to putCustomerField; the counterpart of DeleteCustomerField and
            // GetCustomerField, with a plain CustomerCallback.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object)request).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object)callback).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("putCustomerField.(Lcom/eltevan/android/customer/api/requests/CustomerRequest;Lcom/eltevan/android/customer/callbacks/CustomerCallback;)V", this, __args);
            } finally {
                // Keeps both wrappers alive until Java is done with their handles.
                GC.KeepAlive (request);
                GC.KeepAlive (callback);
            }
        }
    }
}

namespace Com.Eltevan.Android.Customer.Api.Responses {
    // Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.customer.api.responses']/class[@name='CustomerResponse']"
    [Register("com/eltevan/android/customer/api/responses/CustomerResponse", DoNotGenerateAcw=true)]
    public sealed class CustomerResponse : global::Com.Eltevan.Android.Commons.Api.Responses.BaseResponse
    {
        /// <summary>
        /// Internal access to the JNI class reference for CustomerResponse, resolved by _members.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Member lookups for this wrapper go through its own static table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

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
        /// Wraps an existing Java CustomerResponse; transfer decides who owns the incoming
        /// reference.
        /// </summary>
        internal CustomerResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Binds the JNI class name to CustomerResponse; the constructor below looks up its Java
        /// constructor here by descriptor.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/api/responses/CustomerResponse", typeof (CustomerResponse));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.customer.api.responses']/class[@name='CustomerResponse']/constructor[@name='CustomerResponse' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.commons.callbacks.BaseCallback']]"
        [Register (".ctor", "(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
        public unsafe CustomerResponse (global::Android.Content.Context context, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when Java created the object first and the runtime is now
            // attaching this managed peer; in that case the Java object exists and no second one
            // is made.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance creates the Java object for this runtime type with these
            // arguments, SetHandle makes this wrapper own it, and FinishCreateInstance completes
            // construction on that handle, so the handle has to be set between the two calls.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null context or callback crosses as Java null; no check is made here.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                // Uses the runtime type so the Java class chosen follows this object's actual
                // type; the class is sealed, so here that is always CustomerResponse.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", ((object) this).GetType (), __args);
                // TransferLocalRef: the wrapper takes over the local reference returned above, so
                // it must not be deleted separately.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", this, __args);
            } finally {
                // Keeps context and callback reachable until construction on the Java side has
                // finished with their handles.
                GC.KeepAlive (context);
                GC.KeepAlive (callback);
            }
        }
    }
}

namespace Com.Eltevan.Android.Customer.Callbacks {

    // Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.customer.callbacks']/class[@name='CustomerFieldCallback']"
    [global::Android.Runtime.Register ("com/eltevan/android/customer/callbacks/CustomerFieldCallback", DoNotGenerateAcw=true)]
    public abstract class CustomerFieldCallback : global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback {
        /// <summary>
        /// new hides the base class's class_ref so that ThresholdClass below reports the
        /// CustomerFieldCallback Java class rather than BaseCallback.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Member lookups for this type and its managed subclasses go through this table unless a
        /// subclass supplies its own, as the invoker does.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Protected handle constructor for subclasses and the invoker, wrapping a Java object that
        /// already exists.
        /// </summary>
        protected CustomerFieldCallback (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Binds the JNI class name to CustomerFieldCallback; the method IDs for getContext, onFail
        /// and onSuccess are found here by descriptor.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/callbacks/CustomerFieldCallback", typeof (CustomerFieldCallback));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.customer.callbacks']/class[@name='CustomerFieldCallback']/constructor[@name='CustomerFieldCallback' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe CustomerFieldCallback (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the Java side already made this object and is attaching the
            // managed peer, the same rule as in CustomerResponse.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // GetType() yields the concrete subclass, so the Java object created belongs to
                // the class registered for that subclass rather than to the abstract base.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
                // The wrapper takes over the new local reference before construction is completed.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
            } finally {
                GC.KeepAlive (context);
            }
        }
        /// <summary>
        /// Reads getContext from the Java object on each access rather than holding a copy on the
        /// managed side.
        /// </summary>
        public unsafe global::Android.Content.Context Context {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.callbacks']/class[@name='CustomerFieldCallback']/method[@name='getContext' and count(parameter)=0]"
            [Register ("getContext", "()Landroid/content/Context;", "")]
            get {
                const string __id = "getContext.()Landroid/content/Context;";
                try {
                    // Passes null for the argument pointer because getContext takes no parameters.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                    // The returned local reference goes to GetObject, which takes it over; a zero
                    // handle from a null Java result gives a null Context.
                    return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }
        /// <summary>
        /// Cached marshaling delegate for Java's onError; the Register attribute on OnError names
        /// the getter below, which the runtime calls when it binds the native method for a managed
        /// subclass.
        /// </summary>
        static Delegate cb_onError_Lcom_eltevan_android_commons_models_ErrorModel_;
#pragma warning disable 0169
        static Delegate GetOnError_Lcom_eltevan_android_commons_models_ErrorModel_Handler ()
        {
            // Created on first request and reused afterwards; holding it in a static field also
            // keeps the delegate reachable while native code holds a pointer to it.
            if (cb_onError_Lcom_eltevan_android_commons_models_ErrorModel_ == null)
                cb_onError_Lcom_eltevan_android_commons_models_ErrorModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_eltevan_android_commons_models_ErrorModel_);
            return cb_onError_Lcom_eltevan_android_commons_models_ErrorModel_;
        }

        /// <summary>
        /// Entry point Java reaches when onError runs on an object backed by a managed subclass;
        /// both handles belong to the JNI caller, hence DoNotTransfer.
        /// </summary>
        static void n_OnError_Lcom_eltevan_android_commons_models_ErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorModel)
        {
            global::Com.Eltevan.Android.Customer.Callbacks.CustomerFieldCallback __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Callbacks.CustomerFieldCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Eltevan.Android.Commons.Models.ErrorModel errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorModel> (native_errorModel, JniHandleOwnership.DoNotTransfer);
            // OnError is abstract, so this always lands in the subclass implementation.
            __this.OnError (errorModel);
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Same caching pattern for onFail; its field is declared further down, beside OnFail.
        /// </summary>
        static Delegate GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler ()
        {
            if (cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_ == null)
                cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFail_Lcom_eltevan_android_commons_models_ErrorModel_);
            return cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_;
        }

        /// <summary>
        /// Entry point for Java's onFail; it finds the managed peer and wraps the error model
        /// without taking ownership of either handle.
        /// </summary>
        static void n_OnFail_Lcom_eltevan_android_commons_models_ErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorModel)
        {
            global::Com.Eltevan.Android.Customer.Callbacks.CustomerFieldCallback __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Callbacks.CustomerFieldCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Eltevan.Android.Commons.Models.ErrorModel errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorModel> (native_errorModel, JniHandleOwnership.DoNotTransfer);
            // Virtual dispatch: a subclass that overrides OnFail receives the call here.
            __this.OnFail (errorModel);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.callbacks']/class[@name='CustomerFieldCallback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.commons.models.ErrorModel']]"
        [Register ("onError", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnError_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
        public abstract void OnError (global::Com.Eltevan.Android.Commons.Models.ErrorModel errorModel);

        /// <summary>
        /// Holds the onFail delegate created by its handler getter above.
        /// </summary>
        static Delegate cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.callbacks']/class[@name='CustomerFieldCallback']/method[@name='onFail' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.commons.models.ErrorModel']]"
        [Register ("onFail", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
        public override unsafe void OnFail (global::Com.Eltevan.Android.Commons.Models.ErrorModel errorModel)
        {
            // Default behavior for OnFail: calls onFail on the Java object through
            // InvokeVirtualVoidMethod, so subclasses that do not override it keep the Java class's
            // handling.
            const string __id = "onFail.(Lcom/eltevan/android/commons/models/ErrorModel;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null errorModel crosses as Java null.
                __args [0] = new JniArgumentValue ((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorModel).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps errorModel reachable until the Java call has returned.
                GC.KeepAlive (errorModel);
            }
        }

        /// <summary>
        /// Cached delegate for the ArrayList overload of onSuccess; overloads are told apart only
        /// by their JNI descriptors, so each one needs its own delegate and getter.
        /// </summary>
        static Delegate cb_onSuccess_Ljava_util_ArrayList_;
#pragma warning disable 0169
        static Delegate GetOnSuccess_Ljava_util_ArrayList_Handler ()
        {
            if (cb_onSuccess_Ljava_util_ArrayList_ == null)
                cb_onSuccess_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Ljava_util_ArrayList_);
            return cb_onSuccess_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// Entry point for onSuccess with a list; the Java ArrayList reaches the subclass as an
        /// IList of CustomerField.
        /// </summary>
        static void n_OnSuccess_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customerField)
        {
            global::Com.Eltevan.Android.Customer.Callbacks.CustomerFieldCallback __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Callbacks.CustomerFieldCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the incoming list reference with the JNI caller; FromJniHandle
            // builds the managed list over that handle.
            global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Customer.Models.CustomerField> customerField = global::Android.Runtime.JavaList<global::Com.Eltevan.Android.Customer.Models.CustomerField>.FromJniHandle (native_customerField, JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess (customerField);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.callbacks']/class[@name='CustomerFieldCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
        [Register ("onSuccess", "(Ljava/util/ArrayList;)V", "GetOnSuccess_Ljava_util_ArrayList_Handler")]
        public abstract void OnSuccess (global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Customer.Models.CustomerField> customerField);

        /// <summary>
        /// Separate delegate for the JSONObject overload of onSuccess, keyed by its own descriptor.
        /// </summary>
        static Delegate cb_onSuccess_Lorg_json_JSONObject_;
#pragma warning disable 0169
        static Delegate GetOnSuccess_Lorg_json_JSONObject_Handler ()
        {
            if (cb_onSuccess_Lorg_json_JSONObject_ == null)
                cb_onSuccess_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lorg_json_JSONObject_);
            return cb_onSuccess_Lorg_json_JSONObject_;
        }

        /// <summary>
        /// Entry point for onSuccess with a JSONObject; it wraps the object without owning the
        /// reference and dispatches to the overridable OnSuccess below.
        /// </summary>
        static void n_OnSuccess_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
        {
            global::Com.Eltevan.Android.Customer.Callbacks.CustomerFieldCallback __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Callbacks.CustomerFieldCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject json = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_json, JniHandleOwnership.DoNotTransfer);
            // Overload resolution picks the JSONObject overload here, not the list one, by the
            // static type of json.
            __this.OnSuccess (json);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.callbacks']/class[@name='CustomerFieldCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register ("onSuccess", "(Lorg/json/JSONObject;)V", "GetOnSuccess_Lorg_json_JSONObject_Handler")]
        public override unsafe void OnSuccess (global::Org.Json.JSONObject json)
        {
            // Default behavior for the JSON overload: forwards to the Java onSuccess(JSONObject)
            // on this object; a subclass may override it to handle the raw JSON itself.
            const string __id = "onSuccess.(Lorg/json/JSONObject;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps json reachable until the Java call has returned.
                GC.KeepAlive (json);
            }
        }

    }

    /// <summary>
    /// Concrete wrapper for Java objects typed as the abstract CustomerFieldCallback when no
    /// managed subclass is at hand; it is registered under the same Java class name and implements
    /// the abstract members by calling into Java.
    /// </summary>
    [global::Android.Runtime.Register ("com/eltevan/android/customer/callbacks/CustomerFieldCallback", DoNotGenerateAcw=true)]
    internal class CustomerFieldCallbackInvoker : CustomerFieldCallback {

        /// <summary>
        /// Handle constructor through which the runtime wraps such Java objects; ownership follows
        /// transfer.
        /// </summary>
        public CustomerFieldCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Own member table keyed to the invoker type, so its ThresholdType is the invoker rather
        /// than the abstract base.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/callbacks/CustomerFieldCallback", typeof (CustomerFieldCallbackInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.callbacks']/class[@name='CustomerFieldCallback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.commons.models.ErrorModel']]"
        [Register ("onError", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnError_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
        public override unsafe void OnError (global::Com.Eltevan.Android.Commons.Models.ErrorModel errorModel)
        {
            // InvokeAbstractVoidMethod dispatches on the Java object, so whichever Java class
            // implements onError handles the call.
            const string __id = "onError.(Lcom/eltevan/android/commons/models/ErrorModel;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null errorModel crosses as Java null.
                __args [0] = new JniArgumentValue ((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorModel).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (errorModel);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.callbacks']/class[@name='CustomerFieldCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
        [Register ("onSuccess", "(Ljava/util/ArrayList;)V", "GetOnSuccess_Ljava_util_ArrayList_Handler")]
        public override unsafe void OnSuccess (global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Customer.Models.CustomerField> customerField)
        {
            // Implements the abstract list overload by calling the Java onSuccess(ArrayList) on
            // the wrapped object.
            const string __id = "onSuccess.(Ljava/util/ArrayList;)V";
            // Turns the managed list into a local JNI reference for the ArrayList parameter; this
            // method owns that reference.
            IntPtr native_customerField = global::Android.Runtime.JavaList<global::Com.Eltevan.Android.Customer.Models.CustomerField>.ToLocalJniHandle (customerField);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_customerField);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Local references are a limited resource, so the one made above is deleted once
                // the call returns, whether it succeeded or threw.
                JNIEnv.DeleteLocalRef (native_customerField);
                GC.KeepAlive (customerField);
            }
        }

    }
}
