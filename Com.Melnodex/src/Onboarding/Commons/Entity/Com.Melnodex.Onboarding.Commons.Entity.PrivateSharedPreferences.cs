/*
 * Reads and writes two integer counters, the last bytes sent and the last frames sent, through a
 * Java singleton reached via `Instance`. Each getter and setter takes a `Context`, passes it to
 * the matching Java method through the `_members` cache and releases nothing else. There is no
 * public constructor, so callers fetch the singleton first and then call its methods.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity
{
    [Register("com/melnodex/onboarding/commons/entity/PrivateSharedPreferences", DoNotGenerateAcw = true)]
    public sealed class PrivateSharedPreferences : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI member cache for this Java class. Both the `INSTANCE` field read and the four method
        /// calls are looked up here by "name.signature" key.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/entity/PrivateSharedPreferences", typeof(PrivateSharedPreferences));

        /// <summary>
        /// Reads the Java static `INSTANCE` field on each access and wraps it as a managed peer.
        /// </summary>
        [Register("INSTANCE")]
        public static PrivateSharedPreferences Instance
        {
            get
            {
                var __v = _members.StaticFields.GetObjectValue("INSTANCE.Lcom/melnodex/onboarding/commons/entity/PrivateSharedPreferences;");
                return global::Java.Lang.Object.GetObject<PrivateSharedPreferences>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The only constructor. It wraps an existing Java reference, which is how `Instance`
        /// produces its result.
        /// </summary>
        internal PrivateSharedPreferences(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register("getLastBytesSent", "(Landroid/content/Context;)I", "")]
        public unsafe int GetLastBytesSent(Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null `context` is passed as a null JNI reference; otherwise the context's Java
                // handle is passed.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // The Java `int` comes back directly as a 32-bit value, with no object conversion
                // or reference to release.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getLastBytesSent.(Landroid/content/Context;)I", this, __args);
            }
            finally
            {
                // Keeps the `Context` wrapper reachable until the Java call returns, so its handle
                // stays valid while it is referenced from `__args`.
                GC.KeepAlive(context);
            }
        }

        [Register("getLastFramesSent", "(Landroid/content/Context;)I", "")]
        public unsafe int GetLastFramesSent(Context context)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // Same call shape as `GetLastBytesSent`, for the frames counter.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getLastFramesSent.(Landroid/content/Context;)I", this, __args);
            }
            finally
            {
                GC.KeepAlive(context);
            }
        }

        [Register("setLastBytesSent", "(Landroid/content/Context;I)V", "")]
        public unsafe void SetLastBytesSent(Context context, int lastBytesSent)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // The count is passed by value as a JNI `int`, so any `int` value, negative or
                // zero included, reaches Java unchanged.
                __args[1] = new JniArgumentValue(lastBytesSent);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setLastBytesSent.(Landroid/content/Context;I)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(context);
            }
        }

        [Register("setLastFramesSent", "(Landroid/content/Context;I)V", "")]
        public unsafe void SetLastFramesSent(Context context, int lastFramesSent)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue(lastFramesSent);
                // Writes the frames counter. It mirrors `SetLastBytesSent`, with
                // `GetLastFramesSent` as its reading counterpart.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setLastFramesSent.(Landroid/content/Context;I)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(context);
            }
        }
    }
}
