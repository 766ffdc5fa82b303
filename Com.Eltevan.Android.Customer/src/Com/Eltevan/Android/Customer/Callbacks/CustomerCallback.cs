/*
 * Lets managed code receive results from a Java callback class by routing Java calls to onError,
 * onFail and two onSuccess overloads into C# methods. A managed subclass implements OnError and
 * OnSuccess(Customer), then passes itself to Java. Java's calls land in the static n_ methods,
 * which find the managed peer and call the matching C# method. OnFail and OnSuccess(JSONObject)
 * already have Java implementations, and their C# bodies call back into Java.
 * CustomerCallbackInvoker is the concrete type used when Java hands over an instance with no
 * managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Customer.Callbacks {

    /// <summary>
    /// Abstract because OnError and OnSuccess(Customer) have no managed body, so a subclass must
    /// supply both.
    /// </summary>
    [global::Android.Runtime.Register ("com/eltevan/android/customer/callbacks/CustomerCallback", DoNotGenerateAcw=true)]
    public abstract class CustomerCallback : global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback {
        /// <summary>
        /// The new modifier hides the base callback's class_ref, so this type reports its own Java
        /// class handle.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Reports this class's own Java handle rather than the base callback's.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime, and by the invoker, to wrap a Java callback that already exists.
        /// </summary>
        protected CustomerCallback (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// The only static field with an initializer, so it is set before any member reads it, even
        /// though it is declared after them.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/callbacks/CustomerCallback", typeof (CustomerCallback));

        /// <summary>
        /// Creates a new Java callback object for this managed instance. The base is called with a
        /// zero handle so that no Java object is made there.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe CustomerCallback (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached, a Java object exists for this instance and a second
            // one must not be created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Allocates the Java object for the actual runtime type, which may be a managed
                // subclass with its own Java class, rather than for CustomerCallback itself.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
                // The handle is attached before the Java constructor finishes, so any call Java
                // makes back into managed code during construction finds this instance.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same Context argument.
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
            } finally {
                // Keeps the context alive until construction is complete.
                GC.KeepAlive (context);
            }
        }
        /// <summary>
        /// Cached delegate for onError, built on first request and reused afterwards.
        /// </summary>
        static Delegate cb_onError_Lcom_eltevan_android_commons_models_ErrorModel_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on OnError; the runtime calls it when it binds the Java
        /// native method. This name must stay in step with that attribute's third argument.
        /// </summary>
        static Delegate GetOnError_Lcom_eltevan_android_commons_models_ErrorModel_Handler ()
        {
            if (cb_onError_Lcom_eltevan_android_commons_models_ErrorModel_ == null)
                cb_onError_Lcom_eltevan_android_commons_models_ErrorModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_eltevan_android_commons_models_ErrorModel_);
            return cb_onError_Lcom_eltevan_android_commons_models_ErrorModel_;
        }

        /// <summary>
        /// Entry point when Java calls onError. Both references belong to the JNI caller, hence
        /// DoNotTransfer, and the call is forwarded to the subclass's OnError.
        /// </summary>
        static void n_OnError_Lcom_eltevan_android_commons_models_ErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorModel)
        {
            global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null error model from Java arrives here as null.
            global::Com.Eltevan.Android.Commons.Models.ErrorModel errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorModel> (native_errorModel, JniHandleOwnership.DoNotTransfer);
            __this.OnError (errorModel);
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Same lazy pattern for onFail. Its cache field is declared further down, next to OnFail.
        /// </summary>
        static Delegate GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler ()
        {
            if (cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_ == null)
                cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFail_Lcom_eltevan_android_commons_models_ErrorModel_);
            return cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_;
        }

        static void n_OnFail_Lcom_eltevan_android_commons_models_ErrorModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorModel)
        {
            global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Eltevan.Android.Commons.Models.ErrorModel errorModel = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.ErrorModel> (native_errorModel, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the most-derived override of OnFail.
            __this.OnFail (errorModel);
        }
#pragma warning restore 0169

        [Register ("onError", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnError_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
        public abstract void OnError (global::Com.Eltevan.Android.Commons.Models.ErrorModel errorModel);

        static Delegate cb_onFail_Lcom_eltevan_android_commons_models_ErrorModel_;
        /// <summary>
        /// Calls Java's onFail. InvokeVirtualVoidMethod chooses virtual or nonvirtual dispatch from
        /// the instance's managed type, so a managed subclass that calls base.OnFail reaches the
        /// Java implementation instead of looping back into itself.
        /// </summary>
        [Register ("onFail", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnFail_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
        public override unsafe void OnFail (global::Com.Eltevan.Android.Commons.Models.ErrorModel errorModel)
        {
            const string __id = "onFail.(Lcom/eltevan/android/commons/models/ErrorModel;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null errorModel is passed to Java as a null reference.
                __args [0] = new JniArgumentValue ((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorModel).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the wrapper reachable until Java returns, so its handle stays valid.
                GC.KeepAlive (errorModel);
            }
        }

        /// <summary>
        /// Cache for the Customer overload of onSuccess. It is kept apart from the JSONObject
        /// overload because JNI tells the two apart by signature.
        /// </summary>
        static Delegate cb_onSuccess_Lcom_eltevan_android_customer_models_Customer_;
#pragma warning disable 0169
        static Delegate GetOnSuccess_Lcom_eltevan_android_customer_models_Customer_Handler ()
        {
            if (cb_onSuccess_Lcom_eltevan_android_customer_models_Customer_ == null)
                cb_onSuccess_Lcom_eltevan_android_customer_models_Customer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lcom_eltevan_android_customer_models_Customer_);
            return cb_onSuccess_Lcom_eltevan_android_customer_models_Customer_;
        }

        /// <summary>
        /// Runs when Java calls onSuccess with a Customer. It wraps the arguments without taking
        /// ownership and hands the customer to the subclass.
        /// </summary>
        static void n_OnSuccess_Lcom_eltevan_android_customer_models_Customer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customer)
        {
            global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Eltevan.Android.Customer.Models.Customer customer = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.Customer> (native_customer, JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess (customer);
        }
#pragma warning restore 0169

        /// <summary>
        /// Must be implemented by a subclass. Java's onSuccess(Customer) reaches it through the
        /// handler named here.
        /// </summary>
        [Register ("onSuccess", "(Lcom/eltevan/android/customer/models/Customer;)V", "GetOnSuccess_Lcom_eltevan_android_customer_models_Customer_Handler")]
        public abstract void OnSuccess (global::Com.Eltevan.Android.Customer.Models.Customer customer);

        /// <summary>
        /// Cache for the delegate of the JSONObject overload.
        /// </summary>
        static Delegate cb_onSuccess_Lorg_json_JSONObject_;
#pragma warning disable 0169
        static Delegate GetOnSuccess_Lorg_json_JSONObject_Handler ()
        {
            if (cb_onSuccess_Lorg_json_JSONObject_ == null)
                cb_onSuccess_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lorg_json_JSONObject_);
            return cb_onSuccess_Lorg_json_JSONObject_;
        }

        static void n_OnSuccess_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
        {
            global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Callbacks.CustomerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Json.JSONObject json = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_json, JniHandleOwnership.DoNotTransfer);
            // C# overload resolution picks OnSuccess(JSONObject) here from the argument's static
            // type.
            __this.OnSuccess (json);
        }
#pragma warning restore 0169

        /// <summary>
        /// Has a Java implementation, so overriding it in a subclass is optional. The body forwards
        /// to Java's onSuccess(JSONObject).
        /// </summary>
        [Register ("onSuccess", "(Lorg/json/JSONObject;)V", "GetOnSuccess_Lorg_json_JSONObject_Handler")]
        public override unsafe void OnSuccess (global::Org.Json.JSONObject json)
        {
            const string __id = "onSuccess.(Lorg/json/JSONObject;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
                // Makes the same virtual-or-nonvirtual choice as OnFail.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (json);
            }
        }

    }

    /// <summary>
    /// Registered under the same Java class name, so the runtime can use this concrete type to wrap
    /// a Java CustomerCallback when the managed type is abstract.
    /// </summary>
    [global::Android.Runtime.Register ("com/eltevan/android/customer/callbacks/CustomerCallback", DoNotGenerateAcw=true)]
    internal class CustomerCallbackInvoker : CustomerCallback {

        /// <summary>
        /// Only wraps existing references. It has no constructor that creates a Java object.
        /// </summary>
        public CustomerCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Has its own table keyed to the invoker type, so ThresholdType below reports the invoker.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/callbacks/CustomerCallback", typeof (CustomerCallbackInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// InvokeAbstractVoidMethod always dispatches virtually, so the Java object's own onError
        /// implementation runs.
        /// </summary>
        [Register ("onError", "(Lcom/eltevan/android/commons/models/ErrorModel;)V", "GetOnError_Lcom_eltevan_android_commons_models_ErrorModel_Handler")]
        public override unsafe void OnError (global::Com.Eltevan.Android.Commons.Models.ErrorModel errorModel)
        {
            const string __id = "onError.(Lcom/eltevan/android/commons/models/ErrorModel;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((errorModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorModel).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (errorModel);
            }
        }

        /// <summary>
        /// Works like OnError: the Java object's onSuccess(Customer) runs, and a null customer is
        /// sent as a null reference.
        /// </summary>
        [Register ("onSuccess", "(Lcom/eltevan/android/customer/models/Customer;)V", "GetOnSuccess_Lcom_eltevan_android_customer_models_Customer_Handler")]
        public override unsafe void OnSuccess (global::Com.Eltevan.Android.Customer.Models.Customer customer)
        {
            const string __id = "onSuccess.(Lcom/eltevan/android/customer/models/Customer;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((customer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customer).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (customer);
            }
        }

    }
}
