/*
 * Wraps a Java RecyclerView view holder so .NET code can create it around an item view and bind a
 * text to it. Each call is forwarded through JNI to the Java method with the same name and
 * signature.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Melnodex.Onboarding.Commons.View.Holder
{
    /// <summary>
    /// Maps to the existing Java holder class; no Java wrapper is generated for this type.
    /// </summary>
    [Register("com/melnodex/onboarding/commons/view/holder/HelpHolder", DoNotGenerateAcw = true)]
    public sealed class HelpHolder : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java holder without creating one; transfer sets who owns the
        /// reference.
        /// </summary>
        internal HelpHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/view/View;)V", "")]
        public unsafe HelpHolder(Android.Views.View itemView) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/view/View;)V";
            // Skips creation when a Java instance is already attached. Otherwise it creates one
            // with itemView, sent as Java null when null, and takes ownership of the returned
            // local reference.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(itemView == null ? IntPtr.Zero : itemView.Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                GC.KeepAlive(itemView);
            }
        }

        [Register("bindView", "(Ljava/lang/String;)V", "")]
        public unsafe void BindView(string description)
        {
            // The .NET string is copied into a new Java string held by a local reference. The
            // finally block deletes that reference after the call, so repeated binds do not
            // accumulate local references.
            IntPtr nativeDescription = JNIEnv.NewString(description);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeDescription);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("bindView.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeDescription);
            }
        }

        /// <summary>
        /// Member lookup for the holder; the class name must match the Java class.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/view/holder/HelpHolder", typeof(HelpHolder));
    }
}
