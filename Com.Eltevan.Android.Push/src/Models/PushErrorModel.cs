/*
 * Wraps a Java error record that pairs a code constant and a message constant with a free-text
 * description. The constructor builds a new Java object from the three values and binds it to this
 * wrapper. The getters and positional accessors each call a Java method on that object and wrap
 * the result. Copy asks Java for a model built from new values. All calls go through the shared
 * _members table. Enum arguments are passed by their JNI handles and kept alive until the call
 * ends.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PushErrorModel']"
    [global::Android.Runtime.Register ("com/eltevan/android/push/models/PushErrorModel", DoNotGenerateAcw=true)]
    public sealed partial class PushErrorModel : global::Java.Lang.Object {

        /// <summary>
        /// Returns the JNI class handle that _members resolved for this Java class.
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
        /// managed type this binding sits at.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports typeof(PushErrorModel) as the managed side of that pairing.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java model that already exists, such as one returned by Copy, rather than
        /// creating a new one.
        /// </summary>
        internal PushErrorModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Initialised once per type; the constructor and methods below resolve their IDs through
        /// it by "name.signature" keys.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/push/models/PushErrorModel", typeof (PushErrorModel));
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PushErrorModel']/constructor[@name='PushErrorModel' and count(parameter)=3 and parameter[1][@type='com.eltevan.android.push.models.PushErrorCode'] and parameter[2][@type='com.eltevan.android.push.models.PushErrorMessage'] and parameter[3][@type='java.lang.String']]"
        [Register (".ctor", "(Lcom/eltevan/android/push/models/PushErrorCode;Lcom/eltevan/android/push/models/PushErrorMessage;Ljava/lang/String;)V", "")]
        public unsafe PushErrorModel (global::Com.Eltevan.Android.Push.Models.PushErrorCode errorCode, global::Com.Eltevan.Android.Push.Models.PushErrorMessage errorMessage, string descriptionMessage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Constructor keys carry only the JNI signature, with no name, because Java
            // constructors are all named <init>.
            const string __id = "(Lcom/eltevan/android/push/models/PushErrorCode;Lcom/eltevan/android/push/models/PushErrorMessage;Ljava/lang/String;)V";

            // If a Java object is already attached to this wrapper, the method returns early so
            // that a second Java object is not created and bound.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Only the description needs a new local reference; the enum arguments already have
            // handles.
            IntPtr native_descriptionMessage = JNIEnv.NewString (descriptionMessage);
            // The finally block runs whether or not Java construction throws, so the string
            // reference and the argument wrappers are always released and kept alive correctly.
            try {
                // Three stack argument slots, in the order the constructor signature declares:
                // code, message, description.
                var __args = stackalloc JniArgumentValue [3];
                // A null errorCode is sent as a null Java reference; what the Java constructor
                // then does is up to Java.
                __args [0] = new JniArgumentValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
                // The same null handling applies to errorMessage.
                __args [1] = new JniArgumentValue (errorMessage == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorMessage).Handle);
                __args [2] = new JniArgumentValue (native_descriptionMessage);
                // Allocates and constructs the Java object using the three arguments; the managed
                // type is passed so the runtime knows which wrapper the new object belongs to.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                // Binds the new Java object to this wrapper and takes over the local reference, so
                // the handle check at the top now sees a live peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Must run after SetHandle, because it finishes the construction steps that need
                // this wrapper already tied to its Java object.
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Frees the description string; the Java object keeps its own reference if it
                // stores the string.
                JNIEnv.DeleteLocalRef (native_descriptionMessage);
                // Only raw handles were passed, so this keeps both managed wrappers alive until
                // the JNI call has returned; without it, the garbage collector could release their
                // Java references mid-call.
                global::System.GC.KeepAlive (errorCode);
                global::System.GC.KeepAlive (errorMessage);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PushErrorModel']/method[@name='getDescriptionMessage' and count(parameter)=0]"
        public unsafe string DescriptionMessage {
            // Binds the getter to Java getDescriptionMessage, which returns a String.
            [Register ("getDescriptionMessage", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getDescriptionMessage.()Ljava/lang/String;";
                
                // A nonvirtual instance call with no arguments, run on the Java object behind this
                // wrapper.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // Converts the Java string into a managed one and frees the reference; a null
                // result becomes null.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PushErrorModel']/method[@name='getErrorCode' and count(parameter)=0]"
        public unsafe global::Com.Eltevan.Android.Push.Models.PushErrorCode ErrorCode {
            // Binds the getter to Java getErrorCode, which returns the code enum.
            [Register ("getErrorCode", "()Lcom/eltevan/android/push/models/PushErrorCode;", "")]
            get {
                const string __id = "getErrorCode.()Lcom/eltevan/android/push/models/PushErrorCode;";
                
                // A nonvirtual call on this model's Java object.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // Wraps the returned constant; a null Java value gives null. Call ErrorId on the
                // result to get its boxed number.
                return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PushErrorModel']/method[@name='getErrorMessage' and count(parameter)=0]"
        public unsafe global::Com.Eltevan.Android.Push.Models.PushErrorMessage ErrorMessage {
            // This getErrorMessage returns the message enum, not text; read that constant's own
            // ErrorMessage property to get the string.
            [Register ("getErrorMessage", "()Lcom/eltevan/android/push/models/PushErrorMessage;", "")]
            get {
                const string __id = "getErrorMessage.()Lcom/eltevan/android/push/models/PushErrorMessage;";
                
                // A nonvirtual call with no arguments.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // Wraps the returned constant; a null handle gives null.
                return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PushErrorModel']/method[@name='component1' and count(parameter)=0]"
        [Register ("component1", "()Lcom/eltevan/android/push/models/PushErrorCode;", "")]
        public unsafe global::Com.Eltevan.Android.Push.Models.PushErrorCode Component1 ()
        {
            // Java component1, whose signature returns the code enum, just as getErrorCode's does.
            const string __id = "component1.()Lcom/eltevan/android/push/models/PushErrorCode;";
            
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // Wraps the result and takes over its local reference.
            return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PushErrorModel']/method[@name='component2' and count(parameter)=0]"
        [Register ("component2", "()Lcom/eltevan/android/push/models/PushErrorMessage;", "")]
        public unsafe global::Com.Eltevan.Android.Push.Models.PushErrorMessage Component2 ()
        {
            // Java component2, whose signature returns the message enum.
            const string __id = "component2.()Lcom/eltevan/android/push/models/PushErrorMessage;";
            
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // Wraps the result; a null handle gives null.
            return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PushErrorModel']/method[@name='component3' and count(parameter)=0]"
        [Register ("component3", "()Ljava/lang/String;", "")]
        public unsafe string Component3 ()
        {
            // Java component3, whose signature returns a String.
            const string __id = "component3.()Ljava/lang/String;";
            
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // Converts the result to a managed string and frees the reference.
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PushErrorModel']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='com.eltevan.android.push.models.PushErrorCode'] and parameter[2][@type='com.eltevan.android.push.models.PushErrorMessage'] and parameter[3][@type='java.lang.String']]"
        [Register ("copy", "(Lcom/eltevan/android/push/models/PushErrorCode;Lcom/eltevan/android/push/models/PushErrorMessage;Ljava/lang/String;)Lcom/eltevan/android/push/models/PushErrorModel;", "")]
        public unsafe global::Com.Eltevan.Android.Push.Models.PushErrorModel Copy (global::Com.Eltevan.Android.Push.Models.PushErrorCode errorCode, global::Com.Eltevan.Android.Push.Models.PushErrorMessage errorMessage, string descriptionMessage)
        {
            // C# has no default arguments here, so all three values must be given; to change one
            // field, pass the others from the getters. Example: m.Copy(m.ErrorCode,
            // m.ErrorMessage, "timeout").
            const string __id = "copy.(Lcom/eltevan/android/push/models/PushErrorCode;Lcom/eltevan/android/push/models/PushErrorMessage;Ljava/lang/String;)Lcom/eltevan/android/push/models/PushErrorModel;";
            // Local reference for the new description, freed in the finally block.
            IntPtr native_descriptionMessage = JNIEnv.NewString (descriptionMessage);
            try {
                var __args = stackalloc JniArgumentValue [3];
                // Null enums are passed as null Java references, as in the constructor.
                __args [0] = new JniArgumentValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
                // The same null handling applies to errorMessage.
                __args [1] = new JniArgumentValue (errorMessage == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorMessage).Handle);
                __args [2] = new JniArgumentValue (native_descriptionMessage);
                // Runs Java copy nonvirtually on this object, passing the three arguments in
                // signature order.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                // Wraps whatever model Java's copy returns, as a separate wrapper from this one.
                return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushErrorModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps both argument wrappers alive until the JNI call has finished, since only
                // their handles crossed into Java.
                global::System.GC.KeepAlive (errorCode);
                global::System.GC.KeepAlive (errorMessage);
                JNIEnv.DeleteLocalRef (native_descriptionMessage);
            }
        }

    }
}
