/*
 * Wraps a Java class and its nested types so managed code can build and read its objects through
 * JNI. The public constructor turns an environment value and two strings into JNI arguments,
 * creates the Java object and binds it to this wrapper. The property getters then call the
 * matching Java getters and convert each returned local reference into a managed string or
 * wrapper. The nested Environment type exposes a Java enum's constants plus its valueOf and values
 * methods, and WhenMappings only binds an existing Java object. Each type routes all member access
 * through its own static JniPeerMembers, keyed to its JNI class name.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Melnodex.Onboarding.Bam2.Interactor
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.bam2.interactor']/class[@name='BAMDataConexion']"
    [global::Android.Runtime.Register("com/melnodex/onboarding/bam2/interactor/BAMDataConexion", DoNotGenerateAcw = true)]
    public sealed class BAMDataConexion : global::Java.Lang.Object
    {


        /// <summary>
        /// Gives the JNI class handle held by the peer members' type reference; `new` hides the
        /// inherited member of the same name.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object this class's peer members, so inherited JNI calls
        /// resolve against this class rather than java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports the Java class handle this wrapper stands for, taken from the same peer type
        /// reference as class_ref.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports the managed type paired with the Java class in _members, here BAMDataConexion
        /// itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists; transfer states whether the wrapper takes
        /// over that reference or leaves it with the caller.
        /// </summary>
        internal BAMDataConexion(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Created once for the type; every method id string below is looked up against the JNI
        /// class name given here.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/bam2/interactor/BAMDataConexion", typeof(BAMDataConexion));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.interactor']/class[@name='BAMDataConexion']/constructor[@name='BAMDataConexion' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.bam2.interactor.BAMDataConexion.Environment'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register(".ctor", "(Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe BAMDataConexion(global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment enviroment, string clientId, string bearer) : base(IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor was given IntPtr.Zero, so the handle is normally zero at this
            // point; if a handle is already set, returning keeps that binding instead of creating
            // a second Java object.
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;

            // Each NewString creates a JNI local reference for the argument; both are deleted in
            // the finally block whether creation succeeds or throws.
            global::System.IntPtr native_clientId = global::Android.Runtime.JNIEnv.NewString(clientId);
            global::System.IntPtr native_bearer = global::Android.Runtime.JNIEnv.NewString(bearer);
            try
            {
                // Three slots in the same order as the JNI signature: environment, clientId,
                // bearer.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                // A null environment is passed as a null Java reference; whatever the Java
                // constructor does with it is decided on the Java side.
                __args[0] = new global::Java.Interop.JniArgumentValue((enviroment == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)enviroment).Handle);
                __args[1] = new JniArgumentValue(native_clientId);
                __args[2] = new JniArgumentValue(native_bearer);
                // Creates the Java instance for the given signature and passes this wrapper's
                // runtime type, returning a reference to the new object.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;Ljava/lang/String;Ljava/lang/String;)V", ((object)this).GetType(), __args);
                // Binds the new Java object to this wrapper; TransferLocalRef means the wrapper
                // takes ownership of the returned local reference.
                SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Finishes construction with the same signature and arguments; it runs after
                // SetHandle so the Java object is already tied to this wrapper.
                _members.InstanceMethods.FinishCreateInstance("(Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                // Releases the string local references; the Java object received them as
                // constructor arguments, so the managed side no longer needs them.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_clientId);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_bearer);
                // Keeps the managed enviroment wrapper reachable until the JNI call is done, so
                // its handle in __args stays valid throughout.
                global::System.GC.KeepAlive(enviroment);
            }
        }



        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.interactor']/class[@name='BAMDataConexion']/method[@name='getBasePath' and count(parameter)=0]"
        public unsafe global::System.String BasePath
        {
            [Register("getBasePath", "()Ljava/lang/String;", "")]
            get
            {
                // The id joins the Java method name with its JNI signature; _members uses it as
                // the key to find the method.
                const string __id = "getBasePath.()Ljava/lang/String;";

                // A nonvirtual call with no arguments, so null is passed for the argument pointer;
                // the sealed class means no managed override needs dispatching.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                // Converts the returned Java string to a managed string and, through
                // TransferLocalRef, takes over and releases the local reference.
                return JNIEnv.GetString(__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.interactor']/class[@name='BAMDataConexion']/method[@name='getBearer' and count(parameter)=0]"
        public unsafe global::System.String Bearer
        {
            [Register("getBearer", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getBearer.()Ljava/lang/String;";

                // Same pattern as BasePath: nonvirtual call to getBearer, no arguments.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.interactor']/class[@name='BAMDataConexion']/method[@name='getClientId' and count(parameter)=0]"
        public unsafe global::System.String ClientId
        {
            [Register("getClientId", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getClientId.()Ljava/lang/String;";

                // Same pattern as BasePath, calling getClientId.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.interactor']/class[@name='BAMDataConexion']/method[@name='getEnviroment' and count(parameter)=0]"
        public unsafe global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment Enviroment
        {
            [Register("getEnviroment", "()Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;", "")]
            get
            {
                const string __id = "getEnviroment.()Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;";

                // Returns an object reference rather than a string, so it is wrapped as
                // Environment below instead of converted with GetString.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                // Gives a managed Environment wrapper for the returned Java enum constant and
                // takes ownership of the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment>(__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Wraps a Java enum whose constants are read as static fields; its members share this
        /// type's own _members, not the outer class's.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment", DoNotGenerateAcw = true)]
        public sealed class Environment : global::Java.Lang.Enum
        {

            /// <summary>
            /// Each constant property reads the Java static field on every access; nothing is
            /// cached on the managed side.
            /// </summary>
            [Register("API")]
            public static global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment Api
            {
                get
                {
                    const string __id = "API.Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;";

                    // The field id joins the constant name with the enum's JNI type descriptor,
                    // the form used to look up a static object field.
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    // Wraps the field's value as Environment and takes ownership of the local
                    // reference GetObjectValue returned.
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment>(__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("DEMO")]
            public static global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment Demo
            {
                get
                {
                    const string __id = "DEMO.Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;";

                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment>(__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("DES")]
            public static global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment Des
            {
                get
                {
                    const string __id = "DES.Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;";

                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment>(__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("PRE")]
            public static global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment Pre
            {
                get
                {
                    const string __id = "PRE.Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;";

                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment>(__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("PRO")]
            public static global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment Pro
            {
                get
                {
                    const string __id = "PRO.Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;";

                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment>(__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// JNI class handle of the enum class, from this nested type's own peer members.
            /// </summary>
            internal static new IntPtr class_ref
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
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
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
            /// Wraps an existing Java enum reference; used when a Java constant is surfaced to
            /// managed code, since enum constants are not constructed here.
            /// </summary>
            internal Environment(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Maps a constant name to its Environment value through the Java enum's static
            /// valueOf.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;", "")]
            public static unsafe global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment ValueOf(string p0)
            {
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;";
                // Local reference for the name, released in the finally block even if valueOf
                // throws.
                global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString(p0);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // Static call with one argument; Java's enum valueOf throws for a name that
                    // matches no constant, and that exception propagates out of this call.
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                    // Wraps the resulting Java constant as Environment, taking over the returned
                    // local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment>(__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Deletes the name's local reference whether the call returned or threw.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Returns every Environment constant through the Java enum's static values method, in
            /// the enum's declaration order.
            /// </summary>
            [Register("values", "()[Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;", "")]
            public static unsafe global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment[] Values()
            {
                const string __id = "values.()[Lcom/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment;";

                // No arguments, so the argument pointer is null.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // Converts the returned Java array into a managed Environment array element by
                // element and takes ownership of the array's local reference.
                return (global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment[])JNIEnv.GetArray(__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment));
            }

            /// <summary>
            /// Peer members for the enum class, separate from the outer class's _members, so static
            /// fields and methods resolve against the nested Java class.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/bam2/interactor/BAMDataConexion$Environment", typeof(global::Com.Melnodex.Onboarding.Bam2.Interactor.BAMDataConexion.Environment));
        }

        /// <summary>
        /// Wraps a nested Java class that exposes no callable members here; the only way to obtain
        /// one is by binding an existing Java reference.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/onboarding/bam2/interactor/BAMDataConexion$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : global::Java.Lang.Object
        {

            internal static new IntPtr class_ref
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
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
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
            /// Binds an existing Java reference; no constructor here creates a new Java object for
            /// this class.
            /// </summary>
            internal WhenMappings(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Peer members keyed to the nested WhenMappings JNI class name, used by its class_ref,
            /// ThresholdClass and ThresholdType.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/bam2/interactor/BAMDataConexion$WhenMappings", typeof(WhenMappings));
        }
    }
}
