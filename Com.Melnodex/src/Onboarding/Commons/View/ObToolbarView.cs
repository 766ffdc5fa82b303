/*
 * Wraps a Java app bar view built on the Material AppBarLayout, so .NET code can create it from a
 * context, optionally with XML attributes, and forward clicks to it. Each public constructor
 * creates the Java view through the matching Java constructor and attaches it to this wrapper.
 * OnClick makes a virtual call into the Java implementation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Google.Android.Material.AppBar;
using Java.Interop;
using Com.Melnodex.Onboarding.Commons.Entity;

namespace Com.Melnodex.Onboarding.Commons.View
{
    /// <summary>
    /// Creación de la barra superior
    /// param Context
    /// </summary>
    [Register("com/melnodex/onboarding/commons/view/ObToolbarView", DoNotGenerateAcw = true)]
    public sealed class ObToolbarView : AppBarLayout,Android.Views.View.IOnClickListener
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
        /// Wraps an existing Java view instead of creating one; transfer sets ownership of the
        /// reference.
        /// </summary>
        internal ObToolbarView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cabecera del CostumLayOut
        /// </summary>
        /// <param name="context"></param>
        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe ObToolbarView(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;)V";
            // Returns early when a Java view is already attached, so no second Java view is
            // created for this wrapper.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // Creates the Java view, takes ownership of its local reference, then finishes
                // construction; context stays alive until all three steps are done.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                GC.KeepAlive(context);
            }
        }

        /// <summary>
        /// Cabecera del CostumLayOut
        /// </summary>
        /// <param name="context"></param>
        /// <param name="attrs"></param>
        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe ObToolbarView(Context context, IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            // Same attach-once guard as the one-argument constructor.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // attrs may be null and is then sent as Java null.
                args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : attrs.Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Both arguments stay reachable until the Java constructor has run.
                GC.KeepAlive(context);
                GC.KeepAlive(attrs);
            }
        }

        [Register("onClick", "(Landroid/view/View;)V", "")]
        public unsafe void OnClick(Android.Views.View view)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(view == null ? IntPtr.Zero : view.Handle);
                // Virtual call, so the Java view's runtime class decides what a click does; a null
                // view is sent as Java null.
                _members.InstanceMethods.InvokeAbstractVoidMethod("onClick.(Landroid/view/View;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(view);
            }
        }

        /// <summary>
        /// Both constructors and OnClick resolve against this Java class name, so it must match the
        /// Java class exactly.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/view/ObToolbarView", typeof(ObToolbarView));
    }
}
