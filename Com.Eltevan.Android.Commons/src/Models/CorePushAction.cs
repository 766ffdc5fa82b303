/*
 * Wraps the Java CorePushAction class, a CoreAction subclass that carries one arbitrary Java
 * object. The constructor hands that object to the Java constructor, and the Obj getter reads it
 * back through JNI as a Java.Lang.Object peer. Construction creates the Java object, binds it to
 * this peer and runs the constructor in that order. These steps are skipped when the peer already
 * has a handle. A nested Companion type wraps the Java companion object and is built the same way.
 */
using Android.Runtime;
using Java.Lang;
using System;
using Com.Eltevan.Android.Commons.Actions;
using System.Diagnostics.Tracing;

namespace Com.Eltevan.Android.Commons.Models
{
    /// <summary>
    /// DoNotGenerateAcw marks the Java class as already existing, so no Java wrapper class is
    /// produced for this C# type.
    /// </summary>
    [Register("com/eltevan/android/commons/models/CorePushAction", DoNotGenerateAcw = true)]
    public class CorePushAction : CoreAction
    {
        /// <summary>
        /// Registered against the Java static field ACTION; its value is the same literal as
        /// CorePush.Action.
        /// </summary>
        [Register("ACTION")]
        public const string Action = "action";

        /// <summary>
        /// Has its own _members, separate from CoreAction's, so that lookups such as getObj resolve
        /// against CorePushAction's Java class.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/eltevan/android/commons/models/CorePushAction", typeof(CorePushAction));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Passes an existing Java reference and its ownership mode straight to CoreAction without
        /// creating anything.
        /// </summary>
        protected CorePushAction(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/Object;)V", "")]
        public unsafe CorePushAction(Java.Lang.Object obj) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when this peer is being attached to an existing Java object,
            // so no new one is created.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Ljava/lang/Object;)V";
            try
            {
                Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
                // A null obj goes to Java as a null reference; otherwise its existing handle is
                // lent and kept valid by KeepAlive in finally.
                args[0] = new Java.Interop.JniArgumentValue(obj == null ? IntPtr.Zero : obj.Handle);
                // Creation follows the bind-before-construct order used by CorePush, with the same
                // args buffer passed to both steps.
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                GC.KeepAlive(obj);
            }
        }

        /// <summary>
        /// No setter is bound, so the wrapped object can only be supplied through the constructor.
        /// </summary>
        public unsafe Java.Lang.Object Obj
        {
            [Register("getObj", "()Ljava/lang/Object;", "")]
            get
            {
                // GetObject takes over the local reference and returns the result typed only as
                // Java.Lang.Object; callers must convert it to the type they expect.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getObj.()Ljava/lang/Object;", this, null);
                return GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Wraps the Java CorePushAction$Companion object; apart from construction it binds no
        /// members.
        /// </summary>
        [Register("com/eltevan/android/commons/models/CorePushAction$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/eltevan/android/commons/models/CorePushAction$Companion", typeof(CorePushAction.Companion));

            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType => _members.ManagedPeerType;

            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
                try
                {
                    Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
                    // The Kotlin marker is passed through as a null reference when absent, and
                    // KeepAlive keeps it valid until creation finishes.
                    args[0] = new Java.Interop.JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((Java.Lang.Object)_constructor_marker).Handle);
                    var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    GC.KeepAlive(_constructor_marker);
                }
            }
        }
    }
}
