/*
 * Gives C# a peer for a Java exception class that derives from KeyStoreProviderException. A peer
 * is either attached by the runtime to an existing Java throwable through the protected
 * constructor, or created as a new Java exception that carries a given cause.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter
{
    // Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='UserNotAuthenticatedException']"
    [global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/UserNotAuthenticatedException", DoNotGenerateAcw=true)]
    public class UserNotAuthenticatedException : global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.KeyStoreProviderException
    {

        /// <summary>
        /// Hides the base exception's class_ref so that code in this class gets the handle for this
        /// Java class.
        /// </summary>
        internal new 

        static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Design", "CA1080:Reference fields should not be null", Justification = "Generator cannot reliably determine safety.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Design", "CA1080:Reference fields should not be null", Justification = "Generator cannot reliably determine safety.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Design", "CA1080:Reference fields should not be null", Justification = "Generator cannot reliably determine safety.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime calls this when a Java exception of this class crosses into C#, so it can be
        /// thrown and caught as this type.
        /// </summary>
        protected UserNotAuthenticatedException (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='UserNotAuthenticatedException']/constructor[@name='UserNotAuthenticatedException' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
        [Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
        public unsafe UserNotAuthenticatedException (global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a subclass or the runtime has already attached a Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null cause becomes a null Java reference. Otherwise the cause's own Java
                // handle is passed.
                __args [0] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
                // The Java exception is created, bound to this peer through SetHandle, and only
                // then has its constructor run, so the peer is registered during construction.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;)V", this, __args);
            } finally {
                // Keeps cause reachable until the Java constructor has used its handle.
                global::System.GC.KeepAlive (cause);
            }
        }

        /// <summary>
        /// Ties this type to its Java class for the member lookups and type checks above.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/UserNotAuthenticatedException", typeof (UserNotAuthenticatedException));
    }
}
