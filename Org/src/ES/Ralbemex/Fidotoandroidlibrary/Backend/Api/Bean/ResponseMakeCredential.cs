/*
 * Wraps an existing Java response object and its three inner classes, Result, CredentialMakeResult
 * and User, as .NET peers. Every property reads or writes a Java instance field through JNI, so no
 * managed state is kept and each read asks the Java object again. Each type has one static
 * JniPeerMembers table keyed by its JNI class name, and every accessor passes that table a field
 * name joined to a JNI type descriptor. Object and string values cross as JNI local references
 * that are either handed to the runtime to release or deleted right after the write. The nested
 * types link only through fields, and each one needs an outer instance to be constructed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean
{
    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is emitted for this type, so the named Java
    /// class must already exist at runtime. The slash-separated name must match its package path
    /// exactly, or the lookups through _members fail.
    /// </summary>
    [Register("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential", DoNotGenerateAcw = true)]
    public class ResponseMakeCredential : Java.Lang.Object
    {
        /// <summary>
        /// A descriptor such as "asyncState.Ljava/lang/Object;" joins the Java field name to its
        /// JNI type. Both parts must match the Java declaration, or the field lookup fails at
        /// runtime. This field is typed as a plain Object, so callers get a generic
        /// Java.Lang.Object peer and must cast it themselves.
        /// </summary>
        [Register("asyncState")]
        public Java.Lang.Object? AsyncState
        {
            get
            {
                // GetObjectValue yields a new local reference. TransferLocalRef hands ownership of
                // that reference to GetObject, which releases it. A Java null field gives a zero
                // handle and so a null result.
                return GetObject<Java.Lang.Object>(_members.InstanceFields.GetObjectValue("asyncState.Ljava/lang/Object;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // ToLocalJniHandle makes a fresh local reference to the peer's Java object, and
                // this setter owns that reference until the finally block.
                JniObjectReference value2 = new JniObjectReference(JNIEnv.ToLocalJniHandle(value));
                try
                {
                    _members.InstanceFields.SetValue("asyncState.Ljava/lang/Object;", this, value2);
                }
                finally
                {
                    // The reference is deleted even when SetValue throws. The Java field holds its
                    // own reference to the stored object, so deleting the local one loses nothing.
                    // Skipping it would grow the thread's limited local reference table on every
                    // write.
                    JNIEnv.DeleteLocalRef(value2.Handle);
                }
            }
        }

        /// <summary>
        /// Fields with descriptor "I" are JNI ints and are copied by value, so neither accessor
        /// creates or frees any reference.
        /// </summary>
        [Register("creationOptions")]
        public int CreationOptions
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("creationOptions.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("creationOptions.I", this, value);
            }
        }

        /// <summary>
        /// The Java field is typed Object, not Throwable, so whatever is stored comes back as a
        /// generic peer.
        /// </summary>
        [Register("exception")]
        public Java.Lang.Object? Exception
        {
            get
            {
                return GetObject<Java.Lang.Object>(_members.InstanceFields.GetObjectValue("exception.Ljava/lang/Object;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                JniObjectReference value2 = new JniObjectReference(JNIEnv.ToLocalJniHandle(value));
                try
                {
                    _members.InstanceFields.SetValue("exception.Ljava/lang/Object;", this, value2);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(value2.Handle);
                }
            }
        }

        /// <summary>
        /// The outer Id is an int field. User.Id further down is a String field with the same Java
        /// name, so the descriptors differ even though the names match.
        /// </summary>
        [Register("id")]
        public int Id
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("id.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("id.I", this, value);
            }
        }

        /// <summary>
        /// "Z" is the JNI boolean descriptor.
        /// </summary>
        [Register("isCanceled")]
        public bool IsCanceled
        {
            get
            {
                return _members.InstanceFields.GetBooleanValue("isCanceled.Z", this);
            }
            set
            {
                _members.InstanceFields.SetValue("isCanceled.Z", this, value);
            }
        }

        /// <summary>
        /// Writing this flag does not touch isCanceled, isFaulted or isCompletedSuccessfully. Each
        /// setter writes exactly one field, so keeping the flags consistent is up to the caller.
        /// </summary>
        [Register("isCompleted")]
        public bool IsCompleted
        {
            get
            {
                return _members.InstanceFields.GetBooleanValue("isCompleted.Z", this);
            }
            set
            {
                _members.InstanceFields.SetValue("isCompleted.Z", this, value);
            }
        }

        [Register("isCompletedSuccessfully")]
        public bool IsCompletedSuccessfully
        {
            get
            {
                return _members.InstanceFields.GetBooleanValue("isCompletedSuccessfully.Z", this);
            }
            set
            {
                _members.InstanceFields.SetValue("isCompletedSuccessfully.Z", this, value);
            }
        }

        /// <summary>
        /// Like the other flags, this maps one Java boolean field directly, and nothing here
        /// derives it from Exception.
        /// </summary>
        [Register("isFaulted")]
        public bool IsFaulted
        {
            get
            {
                return _members.InstanceFields.GetBooleanValue("isFaulted.Z", this);
            }
            set
            {
                _members.InstanceFields.SetValue("isFaulted.Z", this, value);
            }
        }

        /// <summary>
        /// Status is an int here, a String in CredentialMakeResult and an Object in Result. Copying
        /// an accessor between these types therefore means changing the descriptor too.
        /// </summary>
        [Register("status")]
        public int Status
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("status.I", this);
            }
            set
            {
                _members.InstanceFields.SetValue("status.I", this, value);
            }
        }

        /// <summary>
        /// The handle of the Java class object. The new modifier hides the member of the same name
        /// in the base class.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Returning this type's own table makes base-class field and method lookups resolve
        /// against this Java class rather than java.lang.Object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType let the runtime tell whether an instance is exactly
        /// this binding type or a managed subclass of it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used when wrapping a Java object that already exists, for example by GetObject in the
        /// getters. The transfer value decides whether the passed reference is taken over or left
        /// alone.
        /// </summary>
        protected ResponseMakeCredential(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object with its no-argument constructor, "()V", and binds it to this
        /// peer.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe ResponseMakeCredential()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the base constructor already attached this peer to a Java
            // object. This happens when Java itself is creating the object and the managed peer is
            // being activated, so building a second one must be skipped.
            if (base.Handle != IntPtr.Zero)
            {
                return;
            }

            // A zero-length argument array, because the Java constructor takes no parameters.
            JniArgumentValue* ptr = stackalloc JniArgumentValue[0];
            // StartCreateInstance creates the Java object for the runtime type from GetType().
            // SetHandle then binds it to this peer and takes over its local reference.
            // FinishCreateInstance completes construction, so the peer already owns the handle
            // when the Java constructor finishes. Reordering these three calls would break that
            // link.
            var val = _members.InstanceMethods.StartCreateInstance("()V", GetType(), ptr);
            SetHandle(val.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, ptr);
        }
        /// <summary>
        /// One table per Java class, shared by all instances. It is built from the JNI name and the
        /// managed type, and every accessor and constructor above goes through it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential", typeof(ResponseMakeCredential));

        /// <summary>
        /// The "$" in the name marks a Java inner class, which is why its constructor below needs
        /// an outer instance.
        /// </summary>
        [Register("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$CredentialMakeResult", DoNotGenerateAcw = true)]
        public class CredentialMakeResult : Java.Lang.Object
        {
            /// <summary>
            /// A Java String field. GetString converts it to a .NET string and, through
            /// TransferLocalRef, frees the local reference it was given.
            /// </summary>
            [Register("errorMessage")]
            public string? ErrorMessage
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("errorMessage.Ljava/lang/String;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    // NewString creates a Java string as a local reference. The finally block
                    // deletes it after SetValue has stored it in the field.
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.NewString(value));
                    try
                    {
                        _members.InstanceFields.SetValue("errorMessage.Ljava/lang/String;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// The field type is the Result inner class. Result in turn holds a
            /// CredentialMakeResult field, so the two can point at each other. Each read builds or
            /// looks up a peer through GetObject, and nothing is cached on the managed side.
            /// </summary>
            [Register("result")]
            public ResponseMakeCredential.Result? Result
            {
                get
                {
                    return GetObject<ResponseMakeCredential.Result>(_members.InstanceFields.GetObjectValue("result.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$Result;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.ToLocalJniHandle(value));
                    try
                    {
                        _members.InstanceFields.SetValue("result.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$Result;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// Status is a String in this class and is converted the same way as ErrorMessage.
            /// </summary>
            [Register("status")]
            public string? Status
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("status.Ljava/lang/String;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.NewString(value));
                    try
                    {
                        _members.InstanceFields.SetValue("status.Ljava/lang/String;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// Handle of this inner class's Java class object, read from its own table, not the
            /// outer one.
            /// </summary>
            internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Wraps an existing Java instance of this inner class. No outer instance is needed
            /// because the Java object already exists.
            /// </summary>
            protected CredentialMakeResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The outer ResponseMakeCredential is passed as the first and only constructor
            /// argument, which is how Java constructs a non-static inner class.
            /// </summary>
            [Register(".ctor", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential;)V", "")]
            public unsafe CredentialMakeResult(ResponseMakeCredential __self)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // For this type the result is
                // "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential;)V",
                // the same signature as the Register attribute above.
                string signature = "(L" + JNIEnv.GetJniName(((global::System.Reflection.MemberInfo)this.GetType()).DeclaringType) + ";)V";
                // This skips creation when a Java object is already attached, as in the outer
                // constructor. The signature string has already been built by then, but it goes
                // unused on this path.
                if (base.Handle != IntPtr.Zero)
                    return;
                try
                {
                    // One argument slot holds the outer instance's handle, and a null outer
                    // instance is sent as a zero handle.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((__self == null) ? IntPtr.Zero : __self.Handle);
                    // The same start, bind and finish sequence as the outer constructor, but using
                    // the signature with the outer-class parameter and the single argument.
                    var val = _members.InstanceMethods.StartCreateInstance(signature, this.GetType(), __args);
                    this.SetHandle(val.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, __args);
                }
                finally
                {
                    // Keeps __self reachable until the JNI calls have returned, so its Java
                    // reference cannot be released while its raw handle is still in use.
                    global::System.GC.KeepAlive(__self);
                }
            }
            /// <summary>
            /// This table belongs to the inner class. Using the outer table here would look fields
            /// up on the wrong Java class.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$CredentialMakeResult", typeof(ResponseMakeCredential.CredentialMakeResult));
        }

        /// <summary>
        /// Another inner class. It holds the credential data fields and links to a
        /// CredentialMakeResult and a User.
        /// </summary>
        [Register("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$Result", DoNotGenerateAcw = true)]
        public class Result : Java.Lang.Object
        {
            /// <summary>
            /// String fields in this class follow one pattern. GetString frees the reference read
            /// from the field, and NewString's reference is deleted after the write.
            /// </summary>
            [Register("aaguid")]
            public string? Aaguid
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("aaguid.Ljava/lang/String;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.NewString(value));
                    try
                    {
                        _members.InstanceFields.SetValue("aaguid.Ljava/lang/String;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// A plain JNI int field, copied by value.
            /// </summary>
            [Register("counter")]
            public int Counter
            {
                get
                {
                    return _members.InstanceFields.GetInt32Value("counter.I", this);
                }
                set
                {
                    _members.InstanceFields.SetValue("counter.I", this, value);
                }
            }

            [Register("credentialId")]
            public string? CredentialId
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("credentialId.Ljava/lang/String;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.NewString(value));
                    try
                    {
                        _members.InstanceFields.SetValue("credentialId.Ljava/lang/String;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// A Java object of the CredentialMakeResult inner class. The getter creates or finds
            /// its peer, and the setter stores the peer's Java object.
            /// </summary>
            [Register("credentialMakeResult")]
            public ResponseMakeCredential.CredentialMakeResult? CredentialMakeResult
            {
                get
                {
                    return GetObject<ResponseMakeCredential.CredentialMakeResult>(_members.InstanceFields.GetObjectValue("credentialMakeResult.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$CredentialMakeResult;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.ToLocalJniHandle(value));
                    try
                    {
                        _members.InstanceFields.SetValue("credentialMakeResult.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$CredentialMakeResult;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            [Register("credType")]
            public string? CredType
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("credType.Ljava/lang/String;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.NewString(value));
                    try
                    {
                        _members.InstanceFields.SetValue("credType.Ljava/lang/String;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// Here errorMessage is typed Object, while in CredentialMakeResult it is a String. The
            /// two descriptors must stay different to match their Java fields.
            /// </summary>
            [Register("errorMessage")]
            public Java.Lang.Object? ErrorMessage
            {
                get
                {
                    return GetObject<Java.Lang.Object>(_members.InstanceFields.GetObjectValue("errorMessage.Ljava/lang/Object;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.ToLocalJniHandle(value));
                    try
                    {
                        _members.InstanceFields.SetValue("errorMessage.Ljava/lang/Object;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            [Register("publicKey")]
            public string? PublicKey
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("publicKey.Ljava/lang/String;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.NewString(value));
                    try
                    {
                        _members.InstanceFields.SetValue("publicKey.Ljava/lang/String;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// Status is an Object in this class, unlike the int in the outer class and the String
            /// in CredentialMakeResult.
            /// </summary>
            [Register("status")]
            public Java.Lang.Object? Status
            {
                get
                {
                    return GetObject<Java.Lang.Object>(_members.InstanceFields.GetObjectValue("status.Ljava/lang/Object;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.ToLocalJniHandle(value));
                    try
                    {
                        _members.InstanceFields.SetValue("status.Ljava/lang/Object;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// Reads and writes the User inner-class object held in this field, going through
            /// GetObject and ToLocalJniHandle like the other object fields.
            /// </summary>
            [Register("user")]
            public ResponseMakeCredential.User User
            {
                get
                {
                    return GetObject<ResponseMakeCredential.User>(_members.InstanceFields.GetObjectValue("user.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$User;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.ToLocalJniHandle(value));
                    try
                    {
                        _members.InstanceFields.SetValue("user.Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$User;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// Handle of the Result Java class, taken from this class's table.
            /// </summary>
            internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Wraps an existing Java Result object. This is the constructor GetObject relies on
            /// when reading CredentialMakeResult.Result.
            /// </summary>
            protected Result(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// A Java inner class, so the outer instance is the constructor's hidden first
            /// parameter.
            /// </summary>
            [Register(".ctor", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential;)V", "")]
            public unsafe Result(ResponseMakeCredential __self)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // For Result the declaring type is ResponseMakeCredential. GetJniName gives its
                // slash-separated Java name, which is wrapped as "L...;" inside parentheses and
                // followed by "V" for a void constructor.
                string signature = "(L" + JNIEnv.GetJniName(((global::System.Reflection.MemberInfo)this.GetType()).DeclaringType) + ";)V";
                // An already attached Java object means there is nothing to create.
                if (base.Handle != IntPtr.Zero)
                    return;
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null outer instance is passed to Java as a zero handle.
                    __args[0] = new JniArgumentValue((__self == null) ? IntPtr.Zero : __self.Handle);
                    // Creates and binds the Java object in the same three-step order as the other
                    // constructors, and the order matters for the same reason.
                    var val = _members.InstanceMethods.StartCreateInstance(signature, this.GetType(), __args);
                    this.SetHandle(val.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, __args);
                }
                finally
                {
                    // Holds the outer peer alive until the JNI calls finish with its handle.
                    global::System.GC.KeepAlive(__self);
                }
            }
            /// <summary>
            /// Per-class table that all Result accessors and constructors use.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$Result", typeof(ResponseMakeCredential.Result));
        }

        /// <summary>
        /// Inner class with three String fields, reached from Result.User.
        /// </summary>
        [Register("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$User", DoNotGenerateAcw = true)]
        public class User : Java.Lang.Object
        {
            /// <summary>
            /// Same String pattern as the other classes. GetString frees the reference read from
            /// the field, and NewString's reference is deleted after the write.
            /// </summary>
            [Register("displayName")]
            public string DisplayName
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("displayName.Ljava/lang/String;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.NewString(value));
                    try
                    {
                        _members.InstanceFields.SetValue("displayName.Ljava/lang/String;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// The Java field is a String here, while the outer class's id is an int, so the two
            /// descriptors cannot be swapped.
            /// </summary>
            [Register("id")]
            public string Id
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("id.Ljava/lang/String;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.NewString(value));
                    try
                    {
                        _members.InstanceFields.SetValue("id.Ljava/lang/String;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// Another String field, read and written exactly like DisplayName and Id.
            /// </summary>
            [Register("name")]
            public string Name
            {
                get
                {
                    return JNIEnv.GetString(_members.InstanceFields.GetObjectValue("name.Ljava/lang/String;", this)!.Handle, JniHandleOwnership.TransferLocalRef);
                }
                set
                {
                    JniObjectReference value2 = new JniObjectReference(JNIEnv.NewString(value));
                    try
                    {
                        _members.InstanceFields.SetValue("name.Ljava/lang/String;", this, value2);
                    }
                    finally
                    {
                        JNIEnv.DeleteLocalRef(value2.Handle);
                    }
                }
            }

            /// <summary>
            /// Handle of the User Java class, read from User's own table.
            /// </summary>
            internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Wraps an existing Java User object, for example the one returned by Result.User.
            /// </summary>
            protected User(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Builds a new User inside the given outer instance, passed as the inner-class
            /// constructor's first argument.
            /// </summary>
            [Register(".ctor", "(Les/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential;)V", "")]
            public unsafe User(ResponseMakeCredential __self)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Gives the same "(L...ResponseMakeCredential;)V" signature as the Register
                // attribute, because the declaring type is again the outer class.
                string signature = "(L" + JNIEnv.GetJniName(((global::System.Reflection.MemberInfo)this.GetType()).DeclaringType) + ";)V";
                if (base.Handle != IntPtr.Zero)
                    return;
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // The single argument slot carries the outer handle, or zero when __self is
                    // null.
                    __args[0] = new JniArgumentValue((__self == null) ? IntPtr.Zero : __self.Handle);
                    var val = _members.InstanceMethods.StartCreateInstance(signature, this.GetType(), __args);
                    this.SetHandle(val.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, __args);
                }
                finally
                {
                    // Keeps the outer instance reachable until after FinishCreateInstance has used
                    // its handle.
                    global::System.GC.KeepAlive(__self);
                }
            }
            /// <summary>
            /// Table keyed by User's JNI name. Every User accessor and constructor depends on it
            /// matching the Java class.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("es/ralbemex/fidotoandroidlibrary/backend/api/bean/ResponseMakeCredential$User", typeof(ResponseMakeCredential.User));
        }
    }
}
