/*
 * Wraps the Java ObErrorInteractor, which implements the IObError.IInteractor interface. It is
 * built from an Android Context and an OnFinish listener, both handed to Java by handle, after
 * which PerformLayoutInfo passes an ObErrorCode to the Java implementation. The managed object
 * holds no state beyond its handle, so what is done with the code is decided on the Java side. The
 * nested WhenMappings wrapper declares no callable members of its own.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Error.Interactor
{
    [Register("com/melnodex/onboarding/error/interactor/ObErrorInteractor", DoNotGenerateAcw = true)]
    public sealed partial class ObErrorInteractor : Java.Lang.Object, global::Com.Melnodex.Onboarding.Error.IObError.IInteractor
    {
        /// <summary>
        /// Member table for the Java interactor class; the constructor and PerformLayoutInfo
        /// resolve their Java targets through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/error/interactor/ObErrorInteractor", typeof(ObErrorInteractor));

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
        /// Wraps an existing Java interactor reference without calling any Java constructor.
        /// </summary>
        internal ObErrorInteractor(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Both arguments may be null. Each is passed either as its existing handle or as a zero
        /// handle, so no local references are created and the finally block only keeps the two
        /// managed objects alive.
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;Lcom/melnodex/onboarding/error/ObError$Interactor$OnFinish;)V", "")]
        public unsafe ObErrorInteractor(global::Android.Content.Context? context, global::Com.Melnodex.Onboarding.Error.IObError.IInteractor.IOnFinish? listener) : base(global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;Lcom/melnodex/onboarding/error/ObError$Interactor$OnFinish;)V";

            // A handle already bound to this peer means the Java object exists, so no second one
            // is created.
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(context == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue(listener == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
                // Creates the Java object for this Context and OnFinish signature. SetHandle binds
                // it to this wrapper before FinishCreateInstance runs the Java constructor against
                // it.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // KeepAlive stops the context and listener wrappers from being collected while
                // Java still reads the handles taken from them.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(listener);
            }
        }

        [Register("performLayoutInfo", "(Lcom/melnodex/onboarding/commons/entity/ObErrorCode;)V", "")]
        public unsafe void PerformLayoutInfo(global::Com.Melnodex.Onboarding.Commons.Entity.ObErrorCode? errorCode)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(errorCode == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)errorCode).Handle);
                // Unlike the nonvirtual calls in the entity wrappers, this call dispatches through
                // the Java object's actual class, so its own implementation of performLayoutInfo
                // runs. A null errorCode is passed as a Java null.
                _members.InstanceMethods.InvokeAbstractVoidMethod("performLayoutInfo.(Lcom/melnodex/onboarding/commons/entity/ObErrorCode;)V", this, __args);
            }
            finally
            {
                // Keeps the error code's wrapper alive until Java has finished with its handle.
                global::System.GC.KeepAlive(errorCode);
            }
        }

        [Register("com/melnodex/onboarding/error/interactor/ObErrorInteractor$WhenMappings", DoNotGenerateAcw = true)]
        public sealed partial class WhenMappings : Java.Lang.Object
        {
            /// <summary>
            /// Member table for the nested Java WhenMappings class; it hides the outer _members
            /// inside this type.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/error/interactor/ObErrorInteractor$WhenMappings", typeof(WhenMappings));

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
            /// A WhenMappings wrapper can only be created from an existing Java reference, since no
            /// public constructor is declared.
            /// </summary>
            internal WhenMappings(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
