/*
 * Exposes a Java enum of push error messages to C# as a sealed managed peer, built the same way as
 * the code enum. The one static _members table resolves the Java class and caches member IDs by
 * "name.descriptor" keys. The constant properties here cover nine constant names. Each one reads a
 * static field through JNI, ErrorMessage fetches the text tied to a constant, and ValueOf and
 * Values call the enum's static lookups. Nothing is cached on the managed side, so each access
 * makes its own JNI call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']"
    [global::Android.Runtime.Register ("com/eltevan/android/push/models/PushErrorMessage", DoNotGenerateAcw=true)]
    public sealed partial class PushErrorMessage : global::Java.Lang.Enum {

        /// <summary>
        /// Returns the JNI class handle held by _members, the same handle ThresholdClass reports.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the runtime this type's member table, so JNI calls through this instance resolve
        /// against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
        /// managed type this binding sits at, pairing the class handle with
        /// typeof(PushErrorMessage).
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
        /// Wraps an existing Java reference under the given ownership; being internal, it stops C#
        /// callers from making new constants.
        /// </summary>
        internal PushErrorMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Initialised once for this type; the field and method keys below are looked up through it
        /// lazily, so a wrong key fails only on first use.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/push/models/PushErrorMessage", typeof (PushErrorMessage));
        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/enum-constant[@name='PUSH_BAD_REQUEST']"
        [Register ("PUSH_BAD_REQUEST")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorMessage PushBadRequest {
            // Reads the Java static field PUSH_BAD_REQUEST, keyed by name plus its type
            // descriptor, and wraps it; TransferLocalRef lets GetObject release the local
            // reference.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (_members.StaticFields.GetObjectValue ("PUSH_BAD_REQUEST.Lcom/eltevan/android/push/models/PushErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/enum-constant[@name='PUSH_DEVICE_ERROR']"
        [Register ("PUSH_DEVICE_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorMessage PushDeviceError {
            // Same static-field read as PushBadRequest, keyed by PUSH_DEVICE_ERROR.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (_members.StaticFields.GetObjectValue ("PUSH_DEVICE_ERROR.Lcom/eltevan/android/push/models/PushErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/enum-constant[@name='PUSH_EVENT_ERROR']"
        [Register ("PUSH_EVENT_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorMessage PushEventError {
            // Same pattern; each get crosses JNI again, because no wrapper is stored here.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (_members.StaticFields.GetObjectValue ("PUSH_EVENT_ERROR.Lcom/eltevan/android/push/models/PushErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/enum-constant[@name='PUSH_FCM_GET_INSTANCE']"
        [Register ("PUSH_FCM_GET_INSTANCE")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorMessage PushFcmGetInstance {
            // Same static-field read, keyed by the Java constant name PUSH_FCM_GET_INSTANCE.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (_members.StaticFields.GetObjectValue ("PUSH_FCM_GET_INSTANCE.Lcom/eltevan/android/push/models/PushErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/enum-constant[@name='PUSH_FCM_REGISTRATION']"
        [Register ("PUSH_FCM_REGISTRATION")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorMessage PushFcmRegistration {
            // Same static-field read, keyed by the Java constant name PUSH_FCM_REGISTRATION.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (_members.StaticFields.GetObjectValue ("PUSH_FCM_REGISTRATION.Lcom/eltevan/android/push/models/PushErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/enum-constant[@name='PUSH_INITIALIZATION_ERROR']"
        [Register ("PUSH_INITIALIZATION_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorMessage PushInitializationError {
            // Same static-field read, keyed by the Java constant name PUSH_INITIALIZATION_ERROR.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (_members.StaticFields.GetObjectValue ("PUSH_INITIALIZATION_ERROR.Lcom/eltevan/android/push/models/PushErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/enum-constant[@name='PUSH_RECEPTION_ERROR']"
        [Register ("PUSH_RECEPTION_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorMessage PushReceptionError {
            // Same static-field read, keyed by the Java constant name PUSH_RECEPTION_ERROR.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (_members.StaticFields.GetObjectValue ("PUSH_RECEPTION_ERROR.Lcom/eltevan/android/push/models/PushErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/enum-constant[@name='PUSH_TOKEN_ERROR']"
        [Register ("PUSH_TOKEN_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorMessage PushTokenError {
            // Same static-field read, keyed by the Java constant name PUSH_TOKEN_ERROR.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (_members.StaticFields.GetObjectValue ("PUSH_TOKEN_ERROR.Lcom/eltevan/android/push/models/PushErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/enum-constant[@name='PUSH_TOPICS_ERROR']"
        [Register ("PUSH_TOPICS_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorMessage PushTopicsError {
            // Last constant property; the field name and descriptor must match the Java class
            // exactly, or the lookup fails at runtime.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (_members.StaticFields.GetObjectValue ("PUSH_TOPICS_ERROR.Lcom/eltevan/android/push/models/PushErrorMessage;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/method[@name='getErrorMessage' and count(parameter)=0]"
        public unsafe string ErrorMessage {
            // Binds the getter to Java getErrorMessage with descriptor ()Ljava/lang/String;, so
            // the value arrives as a Java string.
            [Register ("getErrorMessage", "()Ljava/lang/String;", "")]
            get {
                // The key joins the method name and its JNI signature, which _members uses to
                // resolve and cache the method ID.
                const string __id = "getErrorMessage.()Ljava/lang/String;";
                
                // A nonvirtual call runs this class's getErrorMessage on the Java constant behind
                // this wrapper, with no arguments.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // Converts the Java string into a managed string and releases the local reference;
                // a null Java result becomes null.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/push/models/PushErrorMessage;", "")]
        public static unsafe global::Com.Eltevan.Android.Push.Models.PushErrorMessage ValueOf (string value)
        {
            // Key for Java's static valueOf(String), which matches the exact Java constant name.
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/push/models/PushErrorMessage;";
            // Creates a Java string local reference for the name; a null value becomes a null Java
            // argument, which Java's enum valueOf rejects by throwing.
            IntPtr native_value = JNIEnv.NewString (value);
            // The finally block frees the name string even when the lookup throws, for instance on
            // an unknown name.
            try {
                // One stack-allocated JNI argument slot, holding the name.
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // A static call on the class, so no instance is needed.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // Java's valueOf returns a constant or throws, which is why the result is marked
                // non-null. Example: ValueOf("PUSH_EVENT_ERROR") gives the same constant
                // PushEventError reads.
                return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Releases only the argument string; GetObject already owns the result reference.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorMessage']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/eltevan/android/push/models/PushErrorMessage;", "")]
        public static unsafe global::Com.Eltevan.Android.Push.Models.PushErrorMessage[] Values ()
        {
            // Key for Java's static values(), which builds a new array on every call.
            const string __id = "values.()[Lcom/eltevan/android/push/models/PushErrorMessage;";
            // Invoked with no arguments, since values() takes none.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            // Copies the Java array into a new managed array in Java declaration order and frees
            // the array reference, so the result is the caller's to keep or change.
            return (global::Com.Eltevan.Android.Push.Models.PushErrorMessage[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Push.Models.PushErrorMessage));
        }

    }
}
