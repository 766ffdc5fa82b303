/*
 * Exposes the Java class org/jmrtd/lds/LDSFileUtil to C#: each static method packs its arguments
 * into a JNI argument buffer, calls the Java static method of the same name through the shared
 * _members registry, and converts the result back into a managed value. Every call, including
 * construction, goes through _members, which binds the class name to this managed type. The lookup
 * methods map one kind of identifier (file ID, tag, data group number, file name) to another, and
 * GetLDSFile reads an object from a stream given a short identifier.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Lds
{
    [global::Android.Runtime.Register("org/jmrtd/lds/LDSFileUtil", DoNotGenerateAcw = true)]
    public class LDSFileUtil : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI class handle taken from the same _members registry, so it names the same Java class
        /// as every call below.
        /// </summary>
        internal new static nint class_ref
        {
            get =>_members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// Hands the base Java.Lang.Object the same _members, so base-class calls resolve against
        /// this class too.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold overrides are read from _members, so the Java class and the managed type
        /// they report always match this binding.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object handle; transfer says whether this wrapper takes over the
        /// reference or leaves it with the caller.
        /// </summary>
        protected LDSFileUtil (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe LDSFileUtil () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the Java peer already exists, so a second Java object is not
            // created.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // The order is required: start creation, store the new handle with SetHandle, then
            // FinishCreateInstance runs the "()V" constructor on the object that now has a handle.
            global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }


        [global::Android.Runtime.Register ("getLDSFile", "(SLjava/io/InputStream;)Ljava/lang/Object;", "")]
        public unsafe static global::Java.Lang.Object GetLDSFile (short p0, global::System.IO.Stream p1)
        {
            // Wraps the managed stream as a Java InputStream local reference so it can be passed
            // across JNI.
            var native_p1 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p1);
            try {
                // Arguments fill the buffer in signature order: the short in slot 0 and the stream
                // in slot 1, matching "(SLjava/io/InputStream;)".
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getLDSFile.(SLjava/io/InputStream;)Ljava/lang/Object;", __args);
                // Takes ownership of the returned local reference and wraps it as a
                // Java.Lang.Object.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs even if the Java call throws, so the stream's local reference is always
                // freed. KeepAlive keeps p1 reachable until then.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                GC.KeepAlive (p1);
            }
        }


        [global::Android.Runtime.Register ("lookupDataGroupNumberByFID", "(S)S", "")]
        public unsafe static short LookupDataGroupNumberByFID (short p0)
        {
            // The id joins the Java method name and its JNI signature. "(S)S" means one short in
            // and one short out, and it must match the Java method exactly for the lookup to
            // resolve.
            const string __id = "lookupDataGroupNumberByFID.(S)S";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.StaticMethods.InvokeInt16Method (__id, __args);
            return __rm;
        }


        [global::Android.Runtime.Register ("lookupDataGroupNumberByTag", "(I)I", "")]
        public unsafe static int LookupDataGroupNumberByTag (int p0)
        {
            const string __id = "lookupDataGroupNumberByTag.(I)I";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
            return __rm;
        }


        /// <summary>
        /// "(I)S" takes an int data group number and returns a short, which is why
        /// InvokeInt16Method is used here.
        /// </summary>
        [global::Android.Runtime.Register ("lookupFIDByDataGroupNumber", "(I)S", "")]
        public unsafe static short LookupFIDByDataGroupNumber (int p0)
        {
            const string __id = "lookupFIDByDataGroupNumber.(I)S";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.StaticMethods.InvokeInt16Method (__id, __args);
            return __rm;
        }


        [global::Android.Runtime.Register ("lookupFIDByTag", "(I)S", "")]
        public unsafe static short LookupFIDByTag (int p0)
        {
            const string __id = "lookupFIDByTag.(I)S";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.StaticMethods.InvokeInt16Method (__id, __args);
            return __rm;
        }


        [global::Android.Runtime.Register ("lookupFileNameByFID", "(I)Ljava/lang/String;", "")]
        public unsafe static string LookupFileNameByFID (int p0)
        {
            const string __id = "lookupFileNameByFID.(I)Ljava/lang/String;";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // Converts the returned Java string and releases its local reference in one step.
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }


        [global::Android.Runtime.Register ("lookupFileNameByTag", "(I)Ljava/lang/String;", "")]
        public unsafe static string LookupFileNameByTag (int p0)
        {
            const string __id = "lookupFileNameByTag.(I)Ljava/lang/String;";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }


        [global::Android.Runtime.Register ("lookupTagByDataGroupNumber", "(I)I", "")]
        public unsafe static int LookupTagByDataGroupNumber (int p0)
        {
            const string __id = "lookupTagByDataGroupNumber.(I)I";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
            return __rm;
        }


        /// <summary>
        /// Short in and short out, so unlike LookupTagByDataGroupNumber the result comes back as a
        /// short.
        /// </summary>
        [global::Android.Runtime.Register ("lookupTagByFID", "(S)S", "")]
        public unsafe static short LookupTagByFID (short p0)
        {
            const string __id = "lookupTagByFID.(S)S";
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.StaticMethods.InvokeInt16Method (__id, __args);
            return __rm;
        }

        /// <summary>
        /// Built once for the type. Every constructor and method above resolves its Java members
        /// through this single instance.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/jmrtd/lds/LDSFileUtil", typeof (LDSFileUtil));
    }
}
