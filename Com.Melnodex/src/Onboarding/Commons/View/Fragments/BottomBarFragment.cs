/*
 * Makes a Java fragment class and its nested Java types usable from .NET. Each managed call is
 * forwarded through JNI to the Java method with the same registered name and signature. Apart from
 * the implementor, each wrapper class resolves its members through its own static _members lookup,
 * keyed by the Java class name in its Register attribute. A wrapper either creates a Java instance
 * in a public constructor or wraps an existing one through an (IntPtr, JniHandleOwnership)
 * constructor. Reference arguments are sent as raw handles, null becomes a Java null, and each
 * managed reference argument is kept alive until the call returns. The camera listener works in
 * both directions: the invoker lets .NET call a Java implementation, and the implementor is a Java
 * object that raises a .NET EventHandler when Java calls it.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.Fragment.App;
using System;
using System.ComponentModel;
using System.Diagnostics;
using static Com.Melnodex.Onboarding.Commons.View.Fragments.BottomBarFragment;
using System.Runtime.CompilerServices;
using Java.Interop;
using Kotlin.Jvm.Internal;
using Com.Melnodex.Onboarding.Commons.Entity;

namespace Com.Melnodex.Onboarding.Commons.View.Fragments
{
    /// <summary>
    /// Binds this managed type to the Java class named here. With DoNotGenerateAcw set, the build
    /// emits no Java wrapper for this type, so that Java class must already exist under exactly
    /// this name.
    /// </summary>
    [Register("com/melnodex/onboarding/commons/view/fragments/BottomBarFragment", DoNotGenerateAcw = true)]
    public sealed class BottomBarFragment : Fragment, Android.Views.View.IOnClickListener
    {
        /// <summary>
        /// Raw JNI class handle of the bound Java class, read from _members on each access.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Supplies this class's own member lookup to the runtime in place of the base Fragment
        /// lookup.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and managed type this binding is
        /// tied to. The base class uses them to tell this exact bound type apart from a managed
        /// subclass.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java fragment that already exists instead of creating one; transfer decides
        /// whether this wrapper takes over the JNI reference.
        /// </summary>
        internal BottomBarFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java fragment through its no-argument Java constructor and attaches it to
        /// this wrapper.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe BottomBarFragment() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";
            // If a Java instance is already attached, for example because Java constructed the
            // object first, return without creating a second one.
            if (Handle != IntPtr.Zero)
                return;
            // Start creates the Java instance, SetHandle takes ownership of the returned local
            // reference, and Finish completes the construction that Start began, so the three
            // steps must stay in this order.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// Reads and writes through the Java getBottomBarmode/setBottomBarmode pair. Mode below
        /// goes to a separate getMode/setMode pair.
        /// </summary>
        public unsafe BottomBarMode BottomBarmode
        {
            [Register("getBottomBarmode", "()Lcom/melnodex/onboarding/commons/entity/BottomBarMode;", "")]
            get
            {
                // Non-virtual call keyed by "name.signature". GetObject wraps the returned local
                // reference and releases it, and a Java null result gives null.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getBottomBarmode.()Lcom/melnodex/onboarding/commons/entity/BottomBarMode;", this, null);
                return Java.Lang.Object.GetObject<BottomBarMode>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setBottomBarmode", "(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;)V", "")]
            set
            {
                try
                {
                    // One-slot argument array on the stack; a null value is sent as Java null
                    // rather than throwing.
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setBottomBarmode.(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;)V", this, args);
                }
                finally
                {
                    // Keeps the managed wrapper reachable until the Java call returns, so its
                    // handle cannot be released mid-call.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Same marshalling as BottomBarmode, but routed to getMode/setMode.
        /// </summary>
        public unsafe BottomBarMode Mode
        {
            [Register("getMode", "()Lcom/melnodex/onboarding/commons/entity/BottomBarMode;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getMode.()Lcom/melnodex/onboarding/commons/entity/BottomBarMode;", this, null);
                return Java.Lang.Object.GetObject<BottomBarMode>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setMode", "(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setMode.(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Unlike the other members this makes a virtual call, so the Java object's runtime class
        /// picks the onClick implementation; a null view is sent as Java null.
        /// </summary>
        [Register("onClick", "(Landroid/view/View;)V", "")]
        public unsafe void OnClick(Android.Views.View view)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(view == null ? IntPtr.Zero : view.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod("onClick.(Landroid/view/View;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(view);
            }
        }

        /// <summary>
        /// The int is handed to Java unchanged, with no lookup or check on the managed side.
        /// </summary>
        [Register("setDescription", "(I)V", "")]
        public unsafe void SetDescription(int stringId)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(stringId);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setDescription.(I)V", this, args);
        }

        /// <summary>
        /// Sends the item's handle, or Java null for null, to updateItem and keeps item alive for
        /// the duration of the call.
        /// </summary>
        [Register("updateItem", "(Lcom/melnodex/onboarding/commons/entity/BottomBarItem;)V", "")]
        public unsafe void UpdateItem(BottomBarItem item)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(item == null ? IntPtr.Zero : item.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("updateItem.(Lcom/melnodex/onboarding/commons/entity/BottomBarItem;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(item);
            }
        }

        /// <summary>
        /// Any int, including negatives or values above 100, reaches Java unchanged, because the
        /// managed side does no range check.
        /// </summary>
        [Register("updatePercent", "(I)V", "")]
        public unsafe void UpdatePercent(int percent)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(percent);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("updatePercent.(I)V", this, args);
        }

        /// <summary>
        /// Every member above resolves through this lookup, so the class name string must match the
        /// Java class exactly or member lookups fail.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/view/fragments/BottomBarFragment", typeof(BottomBarFragment));

        /// <summary>
        /// Wraps the fragment's Java companion class. NewInstance is an instance method, so a
        /// Companion object is needed to call it.
        /// </summary>
        [Register("com/melnodex/onboarding/commons/view/fragments/BottomBarFragment$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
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

            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The Java constructor takes a Kotlin DefaultConstructorMarker, which is sent as Java
            /// null when it is null.
            /// </summary>
            [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(DefaultConstructorMarker _constructor_marker) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
                // Same attach-once guard and three-step creation as the fragment constructor, with
                // the marker kept alive until the constructor has run.
                if (Handle != IntPtr.Zero)
                    return;
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                    JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    GC.KeepAlive(_constructor_marker);
                }
            }

            /// <summary>
            /// Calls the Java factory with mode and item, each sent as Java null when null, and
            /// wraps the returned fragment; a Java null result gives null.
            /// </summary>
            [Register("newInstance", "(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;Lcom/melnodex/onboarding/commons/entity/BottomBarItem;)Lcom/melnodex/onboarding/commons/view/fragments/BottomBarFragment;", "")]
            public unsafe BottomBarFragment NewInstance(BottomBarMode mode, BottomBarItem item)
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(mode == null ? IntPtr.Zero : mode.Handle);
                    args[1] = new JniArgumentValue(item == null ? IntPtr.Zero : item.Handle);
                    JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("newInstance.(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;Lcom/melnodex/onboarding/commons/entity/BottomBarItem;)Lcom/melnodex/onboarding/commons/view/fragments/BottomBarFragment;", this, args);
                    return Java.Lang.Object.GetObject<BottomBarFragment>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    GC.KeepAlive(mode);
                    GC.KeepAlive(item);
                }
            }

            private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/view/fragments/BottomBarFragment$Companion", typeof(Companion));
        }

        /// <summary>
        /// Lets .NET call a Java object that implements the camera listener. The interface's
        /// Register attribute names this type, so Java implementations that reach .NET are wrapped
        /// in it.
        /// </summary>
        [Register("com/melnodex/onboarding/commons/view/fragments/BottomBarFragment$OnCameraButtonClickListener", DoNotGenerateAcw = true)]
        internal class IOnCameraButtonClickListenerInvoker : Java.Lang.Object, IOnCameraButtonClickListener
        {
            /// <summary>
            /// Global reference to the wrapped object's own runtime class, owned by this instance
            /// and released in Dispose.
            /// </summary>
            private IntPtr class_ref;
            /// <summary>
            /// Static cache of the callback delegate, shared by all instances.
            /// </summary>
            private static Delegate cb_onCameraButtonClick;
            /// <summary>
            /// Per-instance cache of the onCameraButtonClick method ID, looked up on class_ref on
            /// first use.
            /// </summary>
            private IntPtr id_onCameraButtonClick;

            /// <summary>
            /// Class of the listener interface itself, used by Validate. It is distinct from the
            /// per-instance class_ref.
            /// </summary>
            private static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// Unlike the other wrappers, this reports the wrapped object's runtime class rather
            /// than the bound interface class.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => class_ref;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Returns the managed peer for handle according to transfer.
            /// </summary>
            public static IOnCameraButtonClickListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IOnCameraButtonClickListener>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor takes the handle. An object that does not implement
            /// the interface is rejected with an InvalidCastException naming its actual Java class,
            /// so no wrapper is created for it.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.melnodex.onboarding.commons.view.fragments.BottomBarFragment.OnCameraButtonClickListener'.");
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference once and zeroes it, so a repeated Dispose does
            /// not delete it twice, then lets the base release the object handle.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// GetObjectClass returns a local reference that is valid only in the current JNI
            /// frame. It is promoted to a global reference kept in class_ref, and the local one is
            /// deleted.
            /// </summary>
            public IOnCameraButtonClickListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr localClass = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(localClass);
                JNIEnv.DeleteLocalRef(localClass);
            }

            /// <summary>
            /// Creates the delegate on first request and keeps it in a static field so it stays
            /// reachable. The interface method's Register attribute names this method as the
            /// connector that supplies it.
            /// </summary>
            private static Delegate GetOnCameraButtonClickHandler()
            {
                if (cb_onCameraButtonClick == null)
                    cb_onCameraButtonClick = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnCameraButtonClick));
                return cb_onCameraButtonClick;
            }

            /// <summary>
            /// Called from Java through the cached delegate: finds the managed object for
            /// nativeThis without taking over the reference, then calls its OnCameraButtonClick.
            /// </summary>
            private static void n_OnCameraButtonClick(IntPtr jnienv, IntPtr nativeThis)
            {
                var listener = Java.Lang.Object.GetObject<IOnCameraButtonClickListener>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
                listener.OnCameraButtonClick();
            }

            public void OnCameraButtonClick()
            {
                // Looks up the method ID on the object's runtime class on the first call, then
                // invokes it virtually on the wrapped object.
                if (id_onCameraButtonClick == IntPtr.Zero)
                    id_onCameraButtonClick = JNIEnv.GetMethodID(class_ref, "onCameraButtonClick", "()V");
                JNIEnv.CallVoidMethod(Handle, id_onCameraButtonClick);
            }

            private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/view/fragments/BottomBarFragment$OnCameraButtonClickListener", typeof(IOnCameraButtonClickListenerInvoker));
        }

        /// <summary>
        /// Java object whose OnCameraButtonClick raises Handler with the stored sender, so .NET
        /// code can receive clicks as an event.
        /// </summary>
        [Register("mono/com/melnodex/onboarding/commons/view/fragments/BottomBarFragment_OnCameraButtonClickListenerImplementor")]
        internal sealed class IOnCameraButtonClickListenerImplementor : Java.Lang.Object, IOnCameraButtonClickListener
        {
            private object sender;
            public EventHandler Handler;

            /// <summary>
            /// Creates the Java instance through its no-argument constructor, takes ownership of
            /// the local reference, and then records sender for later events.
            /// </summary>
            public IOnCameraButtonClickListenerImplementor(object sender)
                : base(JNIEnv.StartCreateInstance("mono/com/melnodex/onboarding/commons/view/fragments/BottomBarFragment_OnCameraButtonClickListenerImplementor", "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef)
            {
                JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
                this.sender = sender;
            }

            public void OnCameraButtonClick()
            {
                // When no handler is attached the click is ignored; each call passes a fresh
                // EventArgs.
                Handler?.Invoke(sender, new EventArgs());
            }

            /// <summary>
            /// Returns true when no handler is attached; value must not be null.
            /// </summary>
            internal static bool __IsEmpty(IOnCameraButtonClickListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Declares no members of its own. Its only constructor is internal and takes a handle, so
        /// instances come only from wrapping existing Java objects.
        /// </summary>
        [Register("com/melnodex/onboarding/commons/view/fragments/BottomBarFragment$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : Java.Lang.Object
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

            internal WhenMappings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/view/fragments/BottomBarFragment$WhenMappings", typeof(WhenMappings));
        }

        /// <summary>
        /// Managed view of the Java listener interface; the third Register argument names the
        /// invoker used to wrap Java implementations.
        /// </summary>
        [Register("com/melnodex/onboarding/commons/view/fragments/BottomBarFragment$OnCameraButtonClickListener", "", "Com.Melnodex.Onboarding.Commons.View.Fragments.BottomBarFragment/IOnCameraButtonClickListenerInvoker")]
        public interface IOnCameraButtonClickListener : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// Names GetOnCameraButtonClickHandler in the OnBoardingSDK assembly as the connector
            /// that supplies the native callback for this method.
            /// </summary>
            [Register("onCameraButtonClick", "()V", "GetOnCameraButtonClickHandler:Com.Melnodex.Onboarding.Commons.View.Fragments.BottomBarFragment/IOnCameraButtonClickListenerInvoker, OnBoardingSDK")]
            void OnCameraButtonClick();
        }
    }
}
