/*
 * Wraps the Java class com/eltevan/android/inapp/dao/audiences/AudienceDao as a managed
 * Java.Lang.Object so .NET code can hold references to existing Java instances. One static
 * peer-member table, built from the JNI class name and this managed type, backs the class handle,
 * the JniPeerMembers override and both threshold properties, so all of them report the same Java
 * class.
 */
using System;
using Android.Runtime;
using Java.IO;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Dao.Audiences
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.dao.audiences']/class[@name='AudienceDao']"
    [Register("com/eltevan/android/inapp/dao/audiences/AudienceDao", DoNotGenerateAcw = true)]
    public class AudienceDao : Java.Lang.Object
    {
        /// <summary>
        /// Shared by every instance; the string must match the Java class's JNI name exactly, since
        /// it is how that class is found.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/eltevan/android/inapp/dao/audiences/AudienceDao", typeof(AudienceDao));

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }


        /// <summary>
        /// The only constructor adopts an existing Java object handle, with transfer saying whether
        /// this wrapper takes over the reference; nothing here creates a new Java instance from
        /// managed code.
        /// </summary>
        protected AudienceDao(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
