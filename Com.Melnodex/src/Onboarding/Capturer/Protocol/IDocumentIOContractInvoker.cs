/*
 * Wraps a Java object handle so managed code can treat it as IDocumentIOContract. The constructor
 * first checks that the handle is an instance of the Java DocumentIOContract type. It then keeps a
 * global reference to the object's runtime class, which ThresholdClass exposes. Dispose releases
 * that reference before base cleanup.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Melnodex.Onboarding.Capturer.Protocol;

namespace Com.Melnodex.Onboarding.Capturer.Protocol
{
    [RegisterAttribute("com/melnodex/onboarding/capturer/protocol/DocumentIOContract", DoNotGenerateAcw=true)]
    internal class IDocumentIOContractInvoker : Java.Lang.Object, IDocumentIOContract
    {
        /// <summary>
        /// Keyed to the Java type name, so java_class_ref resolves to that interface's class
        /// handle.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/capturer/protocol/DocumentIOContract", typeof(IDocumentIOContractInvoker));

        private nint class_ref;

        private static nint java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            // Returns the instance's own runtime class, not the interface class from
            // java_class_ref.
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Validate runs before the base constructor takes the handle, so a mismatched object
        /// throws InvalidCastException instead of being wrapped.
        /// </summary>
        public IDocumentIOContractInvoker(nint handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass gives a local reference, which is promoted to a global one so it
            // outlives the current JNI frame; the local copy is then freed.
            nint localClassRef = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClassRef);
            JNIEnv.DeleteLocalRef(localClassRef);
        }

        public static IDocumentIOContract GetObject(nint handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IDocumentIOContract>(handle, transfer);
        }

        private static nint Validate(nint handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.onboarding.capturer.protocol.DocumentIOContract'.");
            }
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
            {
                JNIEnv.DeleteGlobalRef(class_ref);
            }
            // Zeroing the field makes a repeated Dispose skip DeleteGlobalRef.
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }
    }
}
