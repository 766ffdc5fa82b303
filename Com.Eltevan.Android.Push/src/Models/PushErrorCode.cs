/*
 * Exposes a Java enum of push error codes to C# as a sealed managed peer. Every member reaches the
 * Java class through the single static _members table, which resolves the class by its JNI name
 * and caches field and method IDs under "name.descriptor" keys. Constant properties read Java
 * static fields, ErrorId calls an instance getter, and ValueOf and Values call the enum's static
 * methods. No managed state is kept besides _members, so each access makes a fresh JNI call and
 * wraps the returned reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']"
    [global::Android.Runtime.Register ("com/eltevan/android/push/models/PushErrorCode", DoNotGenerateAcw=true)]
    public sealed partial class PushErrorCode : global::Java.Lang.Enum {

        /// <summary>
        /// Returns the JNI class handle held by _members, the same handle ThresholdClass reports.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime this type's member table, so JNI calls made through this instance
        /// resolve against this Java class and not against java.lang.Enum.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
        /// managed type this binding sits at, pairing the class handle with typeof(PushErrorCode).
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
        /// Wraps an existing Java reference; transfer decides whether the wrapper takes over a
        /// local reference or only borrows it. Being internal, C# callers cannot create new
        /// constants, so instances only come from wrapping references that Java returns.
        /// </summary>
        internal PushErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Built once when the type initialises; because every property and method keys its lookup
        /// by a "name.descriptor" string, a misspelt key fails only at runtime, on first use of
        /// that member.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/push/models/PushErrorCode", typeof (PushErrorCode));
        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/enum-constant[@name='PUSH_BAD_REQUEST']"
        [Register ("PUSH_BAD_REQUEST")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorCode PushBadRequest {
            // Reads the static field PUSH_BAD_REQUEST, whose key adds the field's JNI type
            // descriptor after the dot, then wraps the resulting local reference. TransferLocalRef
            // hands that reference to GetObject, which releases it, so repeated gets do not build
            // up local references.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (_members.StaticFields.GetObjectValue ("PUSH_BAD_REQUEST.Lcom/eltevan/android/push/models/PushErrorCode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/enum-constant[@name='PUSH_DEVICE_ERROR']"
        [Register ("PUSH_DEVICE_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorCode PushDeviceError {
            // Same field-read pattern as PushBadRequest; nothing is cached on the managed side, so
            // each get crosses JNI again.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (_members.StaticFields.GetObjectValue ("PUSH_DEVICE_ERROR.Lcom/eltevan/android/push/models/PushErrorCode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/enum-constant[@name='PUSH_DISABLED_CHANNEL']"
        [Register ("PUSH_DISABLED_CHANNEL")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorCode PushDisabledChannel {
            // Field key PUSH_DISABLED_CHANNEL; the Register name and the key must match the Java
            // constant exactly, including case.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (_members.StaticFields.GetObjectValue ("PUSH_DISABLED_CHANNEL.Lcom/eltevan/android/push/models/PushErrorCode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/enum-constant[@name='PUSH_EVENT_ERROR']"
        [Register ("PUSH_EVENT_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorCode PushEventError {
            // Same pattern; the descriptor after the dot must name this enum class, or the field
            // lookup fails.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (_members.StaticFields.GetObjectValue ("PUSH_EVENT_ERROR.Lcom/eltevan/android/push/models/PushErrorCode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/enum-constant[@name='PUSH_FCM_GET_INSTANCE']"
        [Register ("PUSH_FCM_GET_INSTANCE")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorCode PushFcmGetInstance {
            // Same static-field read, keyed by the Java constant name PUSH_FCM_GET_INSTANCE.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (_members.StaticFields.GetObjectValue ("PUSH_FCM_GET_INSTANCE.Lcom/eltevan/android/push/models/PushErrorCode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/enum-constant[@name='PUSH_FCM_REGISTRATION']"
        [Register ("PUSH_FCM_REGISTRATION")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorCode PushFcmRegistration {
            // Same static-field read, keyed by the Java constant name PUSH_FCM_REGISTRATION.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (_members.StaticFields.GetObjectValue ("PUSH_FCM_REGISTRATION.Lcom/eltevan/android/push/models/PushErrorCode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/enum-constant[@name='PUSH_INITIALIZATION_ERROR']"
        [Register ("PUSH_INITIALIZATION_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorCode PushInitializationError {
            // Same static-field read, keyed by the Java constant name PUSH_INITIALIZATION_ERROR.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (_members.StaticFields.GetObjectValue ("PUSH_INITIALIZATION_ERROR.Lcom/eltevan/android/push/models/PushErrorCode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/enum-constant[@name='PUSH_RECEPTION_ERROR']"
        [Register ("PUSH_RECEPTION_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorCode PushReceptionError {
            // Same static-field read, keyed by the Java constant name PUSH_RECEPTION_ERROR.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (_members.StaticFields.GetObjectValue ("PUSH_RECEPTION_ERROR.Lcom/eltevan/android/push/models/PushErrorCode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/enum-constant[@name='PUSH_TOKEN_ERROR']"
        [Register ("PUSH_TOKEN_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorCode PushTokenError {
            // Same static-field read, keyed by the Java constant name PUSH_TOKEN_ERROR.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (_members.StaticFields.GetObjectValue ("PUSH_TOKEN_ERROR.Lcom/eltevan/android/push/models/PushErrorCode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/enum-constant[@name='PUSH_TOPICS_ERROR']"
        [Register ("PUSH_TOPICS_ERROR")]
        public static global::Com.Eltevan.Android.Push.Models.PushErrorCode PushTopicsError {
            // Last constant property; it uses the same static-field read with TransferLocalRef as
            // the others.
            get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (_members.StaticFields.GetObjectValue ("PUSH_TOPICS_ERROR.Lcom/eltevan/android/push/models/PushErrorCode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/method[@name='getErrorId' and count(parameter)=0]"
        public unsafe global::Java.Lang.Integer ErrorId {
            // Binds the getter to Java getErrorId with descriptor ()Ljava/lang/Integer;, so the
            // value comes back boxed as java.lang.Integer rather than as an int.
            [Register ("getErrorId", "()Ljava/lang/Integer;", "")]
            get {
                // The key is the Java method name, a dot, then its JNI signature, which _members
                // uses to find and cache the method ID.
                const string __id = "getErrorId.()Ljava/lang/Integer;";
                
                // A nonvirtual call runs this class's own getErrorId directly on the Java object
                // behind this wrapper, with no arguments.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // Wraps the boxed result; a zero handle comes back as null, so callers should
                // check for null before calling IntValue() to get the number.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/push/models/PushErrorCode;", "")]
        public static unsafe global::Com.Eltevan.Android.Push.Models.PushErrorCode ValueOf (string value)
        {
            // Key for Java's static valueOf(String), which looks a constant up by its exact Java
            // name.
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/push/models/PushErrorCode;";
            // Builds a Java string as a local reference; a null value turns into a null Java
            // argument, and Java's enum valueOf throws on a null name.
            IntPtr native_value = JNIEnv.NewString (value);
            // The try/finally deletes the string's local reference even when Java throws, for
            // example on a name that matches no constant.
            try {
                // A single JNI argument slot on the stack; it needs no heap allocation and no
                // cleanup.
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                // A static call, so no instance is needed; a Java exception raised here propagates
                // out before the return.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // The null-forgiving operator holds because Java's valueOf either returns a
                // constant or throws. Example: ValueOf("PUSH_TOKEN_ERROR") gives the constant
                // PushTokenError reads, while ValueOf("PushTokenError") throws, since matching
                // uses the Java constant name, case-sensitively.
                return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Releases the argument string; the result's own local reference was already taken
                // over by GetObject.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/enum-class[@name='PushErrorCode']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/eltevan/android/push/models/PushErrorCode;", "")]
        public static unsafe global::Com.Eltevan.Android.Push.Models.PushErrorCode[] Values ()
        {
            // Key for Java's static values(), which returns a fresh array on every call.
            const string __id = "values.()[Lcom/eltevan/android/push/models/PushErrorCode;";
            // Passes null for the arguments, since values() takes none.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            // Copies the Java array into a new managed array of wrappers in Java declaration order
            // and releases the array's local reference, so changing the returned array affects
            // neither Java nor later calls.
            return (global::Com.Eltevan.Android.Push.Models.PushErrorCode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Push.Models.PushErrorCode));
        }

    }
}
