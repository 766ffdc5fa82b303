/*
 * Exposes a Java push-notification model to C# as a managed peer object. Each property forwards to
 * the Java getter or setter of the same name through JNI, called non-virtually by a
 * "name.signature" key. The private Read and Write helpers pack the single argument and convert
 * between JNI handles and .NET strings or peer objects. They also release any local reference they
 * create or receive. Instances either adopt an existing Java reference or create a fresh Java
 * object in the parameterless constructor. A nested Companion type wraps the Java companion object
 * and is built the same way.
 */
using Android.Runtime;
using Java.Lang;
using System;
using System.Collections.Generic;
using System.Text;

namespace Com.Eltevan.Android.Commons.Models
{
    /// <summary>
    /// DoNotGenerateAcw marks the Java class as already existing, so no extra Java wrapper class is
    /// produced for this C# type.
    /// </summary>
    [Register("com/eltevan/android/commons/models/CorePush", DoNotGenerateAcw = true)]
    public class CorePush : Java.Lang.Object
    {
        /// <summary>
        /// Each constant is registered against the Java static field named in its attribute. The
        /// values are plain C# literals, so reading them never crosses into Java.
        /// </summary>
        [Register("ACTION")]
        public const string Action = "action";

        [Register("BUTTONS")]
        public const string Buttons = "buttons";

        [Register("EXTRA_PUSH")]
        public const string ExtraPush = "com.eltevan.android.EXTRA_PUSH";

        [Register("ISDISPOSABLE")]
        public const string Isdisposable = "isDisposable";

        [Register("SECUREDDATA")]
        public const string Secureddata = "securedData";

        [Register("SECUREDKEY")]
        public const string Securedkey = "securedKey";

        /// <summary>
        /// Resolves the Java class by its JNI name and caches method IDs. Every property and helper
        /// below looks up its method through this object by a "name.signature" string. A string
        /// that does not match the Java method is found only when that member is first used.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/eltevan/android/commons/models/CorePush", typeof(CorePush));

        /// <summary>
        /// Raw JNI class handle, for other binding code in this assembly that needs the Java class
        /// itself.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base peer machinery which Java class and C#
        /// type this binding stands for.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used when wrapping a Java object that already exists; transfer says whether this peer
        /// takes over the given JNI reference or only borrows it.
        /// </summary>
        protected CorePush(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe CorePush() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when this peer is being attached to an existing Java object,
            // so no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance creates the Java object for GetType(), which may be a C#
            // subclass. SetHandle binds it to this peer and takes ownership of the local
            // reference. FinishCreateInstance then runs the Java ()V constructor. Binding must
            // come before FinishCreateInstance, which needs this peer's handle.
            var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Nothing is cached on the C# side, so every get or set of this and the other scalar
        /// properties crosses JNI and reflects the current Java state.
        /// </summary>
        public int Id { [Register("getId", "()I", "")] get => ReadInt32("getId.()I"); [Register("setId", "(I)V", "")] set => WriteInt32("setId.(I)V", value); }

        public bool SendEventAck { [Register("getSendEventAck", "()Z", "")] get => ReadBoolean("getSendEventAck.()Z"); [Register("setSendEventAck", "(Z)V", "")] set => WriteBoolean("setSendEventAck.(Z)V", value); }

        public bool Silent { [Register("getSilent", "()Z", "")] get => ReadBoolean("getSilent.()Z"); [Register("setSilent", "(Z)V", "")] set => WriteBoolean("setSilent.(Z)V", value); }

        /// <summary>
        /// The getter maps to isDisposable, the Java naming for a boolean getter, while the setter
        /// keeps the set prefix.
        /// </summary>
        public bool Disposable { [Register("isDisposable", "()Z", "")] get => ReadBoolean("isDisposable.()Z"); [Register("setDisposable", "(Z)V", "")] set => WriteBoolean("setDisposable.(Z)V", value); }

        public string Title { [Register("getTitle", "()Ljava/lang/String;", "")] get => ReadString("getTitle.()Ljava/lang/String;"); [Register("setTitle", "(Ljava/lang/String;)V", "")] set => WriteString("setTitle.(Ljava/lang/String;)V", value); }

        public string Body { [Register("getBody", "()Ljava/lang/String;", "")] get => ReadString("getBody.()Ljava/lang/String;"); [Register("setBody", "(Ljava/lang/String;)V", "")] set => WriteString("setBody.(Ljava/lang/String;)V", value); }

        public string? Icon { [Register("getIcon", "()Ljava/lang/String;", "")] get => ReadString("getIcon.()Ljava/lang/String;"); [Register("setIcon", "(Ljava/lang/String;)V", "")] set => WriteString("setIcon.(Ljava/lang/String;)V", value); }

        public string? Image { [Register("getImage", "()Ljava/lang/String;", "")] get => ReadString("getImage.()Ljava/lang/String;"); [Register("setImage", "(Ljava/lang/String;)V", "")] set => WriteString("setImage.(Ljava/lang/String;)V", value); }

        public string? Data { [Register("getData", "()Ljava/lang/String;", "")] get => ReadString("getData.()Ljava/lang/String;"); [Register("setData", "(Ljava/lang/String;)V", "")] set => WriteString("setData.(Ljava/lang/String;)V", value); }

        public string? SecuredData { [Register("getSecuredData", "()Ljava/lang/String;", "")] get => ReadString("getSecuredData.()Ljava/lang/String;"); [Register("setSecuredData", "(Ljava/lang/String;)V", "")] set => WriteString("setSecuredData.(Ljava/lang/String;)V", value); }

        /// <summary>
        /// Unlike the string properties, this one moves a Java ArrayList. The getter wraps the
        /// returned list in a JavaList&lt;string&gt; that owns the local reference, so edits
        /// through it act on the Java list.
        /// </summary>
        public unsafe IList<string>? Gif
        {
            [Register("getGif", "()Ljava/util/ArrayList;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getGif.()Ljava/util/ArrayList;", this, null);
                return JavaList<string>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setGif", "(Ljava/util/ArrayList;)V", "")]
            set
            {
                // The local reference for value is deleted in finally even when the Java call
                // throws. KeepAlive keeps value from being collected before the call returns.
                IntPtr native = JavaList<string>.ToLocalJniHandle(value);
                try
                {
                    Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
                    args[0] = new Java.Interop.JniArgumentValue(native);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setGif.(Ljava/util/ArrayList;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native);
                    GC.KeepAlive(value);
                }
            }
        }

        public string? AppKey { [Register("getAppKey", "()Ljava/lang/String;", "")] get => ReadString("getAppKey.()Ljava/lang/String;"); [Register("setAppKey", "(Ljava/lang/String;)V", "")] set => WriteString("setAppKey.(Ljava/lang/String;)V", value); }

        public Integer? ApplicationId { [Register("getApplicationId", "()Ljava/lang/Integer;", "")] get => ReadObject<Integer>("getApplicationId.()Ljava/lang/Integer;"); [Register("setApplicationId", "(Ljava/lang/Integer;)V", "")] set => WriteObject("setApplicationId.(Ljava/lang/Integer;)V", value); }

        public int PushId { [Register("getPushId", "()I", "")] get => ReadInt32("getPushId.()I"); [Register("setPushId", "(I)V", "")] set => WriteInt32("setPushId.(I)V", value); }

        public string? CampaignId { [Register("getCampaignId", "()Ljava/lang/String;", "")] get => ReadString("getCampaignId.()Ljava/lang/String;"); [Register("setCampaignId", "(Ljava/lang/String;)V", "")] set => WriteString("setCampaignId.(Ljava/lang/String;)V", value); }

        public string? SendingId { [Register("getSendingId", "()Ljava/lang/String;", "")] get => ReadString("getSendingId.()Ljava/lang/String;"); [Register("setSendingId", "(Ljava/lang/String;)V", "")] set => WriteString("setSendingId.(Ljava/lang/String;)V", value); }

        public Layout Layout { [Register("getLayout", "()Lcom/eltevan/android/commons/models/Layout;", "")] get => ReadObject<Layout>("getLayout.()Lcom/eltevan/android/commons/models/Layout;"); [Register("setLayout", "(Lcom/eltevan/android/commons/models/Layout;)V", "")] set => WriteObject("setLayout.(Lcom/eltevan/android/commons/models/Layout;)V", value); }

        public int CjCurrentStateId { [Register("getCjCurrentStateId", "()I", "")] get => ReadInt32("getCjCurrentStateId.()I"); [Register("setCjCurrentStateId", "(I)V", "")] set => WriteInt32("setCjCurrentStateId.(I)V", value); }

        public int JourneyExecution { [Register("getJourneyExecution", "()I", "")] get => ReadInt32("getJourneyExecution.()I"); [Register("setJourneyExecution", "(I)V", "")] set => WriteInt32("setJourneyExecution.(I)V", value); }

        public int JourneyStateId { [Register("getJourneyStateId", "()I", "")] get => ReadInt32("getJourneyStateId.()I"); [Register("setJourneyStateId", "(I)V", "")] set => WriteInt32("setJourneyStateId.(I)V", value); }

        /// <summary>
        /// Calls a no-argument Java getter by its key and returns the primitive directly, so there
        /// is no JNI reference to release.
        /// </summary>
        private unsafe int ReadInt32(string method)
        {
            return _members.InstanceMethods.InvokeNonvirtualInt32Method(method, this, null);
        }

        private unsafe void WriteInt32(string method, int value)
        {
            // The one argument lives in a stack buffer that exists only for this call, so no heap
            // allocation or cleanup is needed.
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
            args[0] = new Java.Interop.JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(method, this, args);
        }

        private unsafe bool ReadBoolean(string method)
        {
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod(method, this, null);
        }

        /// <summary>
        /// Same one-argument pattern as WriteInt32, with the bool packed as a JNI boolean.
        /// </summary>
        private unsafe void WriteBoolean(string method, bool value)
        {
            Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
            args[0] = new Java.Interop.JniArgumentValue(value);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(method, this, args);
        }

        /// <summary>
        /// TransferLocalRef makes GetString release the returned local reference after converting
        /// it to a .NET string, so the caller holds no JNI reference.
        /// </summary>
        private unsafe string ReadString(string method)
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(method, this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        private unsafe void WriteString(string method, string value)
        {
            // The Java string is a local reference created here. It is deleted in finally whether
            // or not the setter throws, so repeated sets do not pile up local references.
            IntPtr native = JNIEnv.NewString(value);
            try
            {
                Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
                args[0] = new Java.Interop.JniArgumentValue(native);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(method, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native);
            }
        }

        /// <summary>
        /// GetObject returns the C# peer for the Java result and takes over its local reference. T
        /// picks the peer type, for example Integer for ApplicationId or Layout for Layout.
        /// </summary>
        private unsafe T ReadObject<T>(string method) where T : class, IJavaObject
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(method, this, null);
            return GetObject<T>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        private unsafe void WriteObject(string method, Java.Lang.Object value)
        {
            try
            {
                Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
                // A null value goes to Java as a null reference. Otherwise the peer's existing
                // handle is lent, not copied, and KeepAlive in finally stops the peer from being
                // collected before the call returns.
                args[0] = new Java.Interop.JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod(method, this, args);
            }
            finally
            {
                GC.KeepAlive(value);
            }
        }

        /// <summary>
        /// Wraps the Java CorePush$Companion object; apart from construction it binds no members.
        /// </summary>
        [Register("com/eltevan/android/commons/models/CorePush$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/eltevan/android/commons/models/CorePush$Companion", typeof(CorePush.Companion));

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
            /// Used when wrapping an existing Java companion object; it is internal, so outside
            /// code cannot attach arbitrary handles.
            /// </summary>
            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
            public unsafe Companion(Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                // The Kotlin DefaultConstructorMarker argument is passed through, or as a null
                // reference when absent. The allocate, bind and construct order matches
                // CorePush(), and the same args buffer is used for both creation steps.
                const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
                try
                {
                    Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
                    args[0] = new Java.Interop.JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((Java.Lang.Object)_constructor_marker).Handle);
                    var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    // Keeps the marker's peer alive until both JNI creation calls have finished
                    // with its handle.
                    GC.KeepAlive(_constructor_marker);
                }
            }
        }
    }
}
