/*
 * Represents a Java enum of error actions in .NET. Its two constants are read as Java static
 * fields and mapped to managed wrappers, and ValueOf and Values forward to the enum's own static
 * methods. No state is held on the managed side; every read goes through the shared _members
 * table.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Error.Entity
{
    [Register("com/melnodex/onboarding/error/entity/ObErrorActions", DoNotGenerateAcw = true)]
    public sealed partial class ObErrorActions : Java.Lang.Enum
    {
        /// <summary>
        /// Reads the GO_INIT static field on every access and returns a wrapper for that Java
        /// constant, taking over the field's local reference.
        /// </summary>
        [Register("GO_INIT")]
        public static global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions? GoInit
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions>(_members.StaticFields.GetObjectValue("GO_INIT.Lcom/melnodex/onboarding/error/entity/ObErrorActions;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same lookup as GoInit, for the RETRY constant.
        /// </summary>
        [Register("RETRY")]
        public static global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions? Retry
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions>(_members.StaticFields.GetObjectValue("RETRY.Lcom/melnodex/onboarding/error/entity/ObErrorActions;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Declared after the properties that use it, but a static readonly field is set by the
        /// type initializer before GoInit or Retry can run, so this order has no effect.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/error/entity/ObErrorActions", typeof(ObErrorActions));

        internal static nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java enum reference; Java enum constants cannot be constructed, so a
        /// wrapper always starts from a constant obtained from Java.
        /// </summary>
        internal ObErrorActions(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Forwards to the enum's static valueOf. A name that matches no constant makes Java throw
        /// IllegalArgumentException, and a null name makes it throw NullPointerException.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/error/entity/ObErrorActions;", "")]
        public static unsafe global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions? ValueOf(string? p0)
        {
            var native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_p0);
                var __ret = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/error/entity/ObErrorActions;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions>(__ret.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        [Register("values", "()[Lcom/melnodex/onboarding/error/entity/ObErrorActions;", "")]
        public static unsafe global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions[]? Values()
        {
            // Calls values(), which returns the constants in declaration order, and converts the
            // Java array into a managed array of wrappers.
            return (global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions[]?)JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/melnodex/onboarding/error/entity/ObErrorActions;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Melnodex.Onboarding.Error.Entity.ObErrorActions));
        }
    }
}
