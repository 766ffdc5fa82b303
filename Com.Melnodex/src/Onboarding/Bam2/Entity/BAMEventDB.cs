/*
 * Wraps one Java class as a managed object with fourteen properties, each backed by a Java getter
 * and setter over JNI. When managed code reads or writes a property, the accessor looks up the
 * Java method by name and signature through the shared static _members table and invokes it on
 * this object's handle. Calls can also go the other way: static n_ callbacks, which the runtime
 * gets from the handler methods named in each Register attribute, let Java calls reach managed
 * overrides of those properties. String properties convert between Java String and .NET string,
 * while Integer and Long properties stay Java objects reached through managed wrappers. Every
 * handle path maps a Java null to IntPtr.Zero and to a managed null.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Melnodex.Onboarding.Bam2.Entity
{
    /// <summary>
    /// The Register attribute links this type to the Java class at the given JNI path, so the
    /// runtime maps objects of that class to BAMEventDB. DoNotGenerateAcw=true means no Java-side
    /// wrapper class is emitted for this type, because the Java class exists on its own.
    /// </summary>
    [global::Android.Runtime.Register ("com/melnodex/onboarding/bam2/entity/BAMEventDB", DoNotGenerateAcw=true)]
    public class BAMEventDB : global::Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI class reference held by the peer-member table in _members.
        /// ThresholdClass returns the same handle. It refers to the class, not to any instance.
        /// </summary>
        internal new static IntPtr class_ref {
             get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        

        /// <summary>
        /// Used when a Java object already exists and needs a managed wrapper, as in the GetObject
        /// calls inside the n_ callbacks below. transfer decides whether the wrapper takes over the
        /// incoming reference or leaves it with the caller.
        /// </summary>
        protected BAMEventDB (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        
        /// <summary>
        /// Maps this constructor to the Java no-argument constructor, JNI signature "()V". The base
        /// is given IntPtr.Zero, so no Java object is attached yet and the body must create one.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe BAMEventDB () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already bound to this peer. Returning here
            // avoids allocating a second Java object for it.
            if (Handle != IntPtr.Zero)
                return;
            // Allocates the Java object for GetType(), the runtime type, so a managed subclass
            // gets an instance of its own Java counterpart rather than the base class. No
            // arguments are passed, which matches "()V".
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // The handle must be bound before the constructor runs, so that FinishCreateInstance
            // has an instance to call it on. TransferLocalRef hands the local reference to the
            // peer, which then owns it.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java "()V" constructor on the object allocated two steps above, completing
            // construction.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Holds the delegate that Java calls for getDatabaseID on a managed subclass. It stays
        /// null until GetGetDatabaseIDHandler first runs and is then reused.
        /// </summary>
        static Delegate? cb_getDatabaseID;
#pragma warning disable 0169
        /// <summary>
        /// Named as the third argument of the getter's Register attribute; the runtime calls it by
        /// that name when it registers native methods for a managed subclass that overrides
        /// DatabaseID. The check and the assignment are not locked, so concurrent first calls may
        /// each build a delegate, each wrapping the same method.
        /// </summary>
        static Delegate GetGetDatabaseIDHandler ()
        {
            // CreateDelegate wraps n_GetDatabaseID so that a managed exception thrown during the
            // call is passed back into Java instead of crossing the native boundary unhandled. The
            // _JniMarshal_PP_L cast fixes the shape: environment and receiver in, one reference
            // out.
            if (cb_getDatabaseID == null)
                cb_getDatabaseID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDatabaseID);
            return cb_getDatabaseID;
        }

        /// <summary>
        /// Entry point when Java calls getDatabaseID on an object whose managed peer overrides
        /// DatabaseID. jnienv is the calling thread's JNI environment and native__this is the Java
        /// receiver.
        /// </summary>
        static IntPtr n_GetDatabaseID (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this is a local reference owned by the calling Java
            // frame, and the wrapper must not delete it. The ! relies on Java never invoking an
            // instance method on a null receiver.
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Reads through the managed property, so the override runs. ToLocalJniHandle gives
            // Java a fresh local reference to the Integer, or IntPtr.Zero when the property is
            // null.
            return JNIEnv.ToLocalJniHandle (__this.DatabaseID);
        }
#pragma warning restore 0169

        static Delegate? cb_setDatabaseID_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetDatabaseID_Ljava_lang_Integer_Handler ()
        {
            if (cb_setDatabaseID_Ljava_lang_Integer_ == null)
                cb_setDatabaseID_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetDatabaseID_Ljava_lang_Integer_);
            return cb_setDatabaseID_Ljava_lang_Integer_;
        }

        /// <summary>
        /// Setter counterpart: Java passes the new Integer as native_databaseID, which is wrapped
        /// and assigned to the managed property, again reaching the override.
        /// </summary>
        static void n_SetDatabaseID_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_databaseID)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A Java null arrives as IntPtr.Zero and GetObject yields null. The ! only silences
            // the nullability check, so the override can still receive null.
            var databaseID = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_databaseID, JniHandleOwnership.DoNotTransfer)!;
            __this.DatabaseID = databaseID;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads and writes the Java object's getDatabaseID/setDatabaseID pair. It is virtual so a
        /// managed subclass can override it; the connector above then routes Java's own calls to
        /// that override.
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer? DatabaseID {
            [Register ("getDatabaseID", "()Ljava/lang/Integer;", "GetGetDatabaseIDHandler")]
            get {
                // The key is the method name, a dot, then the JNI signature.
                // "()Ljava/lang/Integer;" reads as no parameters returning java.lang.Integer.
                // _members resolves the method ID by this string and caches it.
                const string __id = "getDatabaseID.()Ljava/lang/Integer;";
                // Dispatches virtually when the runtime type is BAMEventDB itself. For a managed
                // subclass, ThresholdType and ThresholdClass make it call the Java implementation
                // non-virtually, so an override that calls base.DatabaseID does not loop back into
                // itself.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // TransferLocalRef gives the returned local reference to the wrapper, which
                // releases it. A Java null return becomes null here.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setDatabaseID", "(Ljava/lang/Integer;)V", "GetSetDatabaseID_Ljava_lang_Integer_Handler")]
            set {
                // "(Ljava/lang/Integer;)V" means one Integer parameter and a void result.
                const string __id = "setDatabaseID.(Ljava/lang/Integer;)V";
                try {
                    // stackalloc keeps the one-element argument buffer on the stack, which is why
                    // the accessor is marked unsafe. The buffer disappears when the setter
                    // returns.
                    var __args = stackalloc JniArgumentValue [1];
                    // A null value is sent as IntPtr.Zero, which Java receives as null. Otherwise
                    // the wrapper's existing handle is passed, and no new reference is created.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the managed wrapper reachable until the Java call returns. If it were
                    // collected mid-call, the handle passed in __args could be released while Java
                    // still uses it.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getDobID, built the first time GetGetDobIDHandler is asked for
        /// it.
        /// </summary>
        static Delegate? cb_getDobID;
#pragma warning disable 0169
        static Delegate GetGetDobIDHandler ()
        {
            if (cb_getDobID == null)
                cb_getDobID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetDobID);
            return cb_getDobID;
        }

        static IntPtr n_GetDobID (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Unlike the Integer callbacks, the managed value is a .NET string, so NewString
            // builds a new Java String and returns a local reference to it for Java. A null DobID
            // goes back as a null reference.
            return JNIEnv.NewString (__this.DobID);
        }
#pragma warning restore 0169

        static Delegate? cb_setDobID_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetDobID_Ljava_lang_String_Handler ()
        {
            if (cb_setDobID_Ljava_lang_String_ == null)
                cb_setDobID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetDobID_Ljava_lang_String_);
            return cb_setDobID_Ljava_lang_String_;
        }

        static void n_SetDobID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dobID)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetString turns the incoming Java String into a .NET string. DoNotTransfer leaves
            // the argument reference with the calling Java frame.
            var dobID = JNIEnv.GetString (native_dobID, JniHandleOwnership.DoNotTransfer)!;
            __this.DobID = dobID;
        }
#pragma warning restore 0169

        /// <summary>
        /// DobID crosses the boundary as text, so each get or set converts between a Java String
        /// and a .NET string.
        /// </summary>
        public virtual unsafe string? DobID {
            [Register ("getDobID", "()Ljava/lang/String;", "GetGetDobIDHandler")]
            get {
                const string __id = "getDobID.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // With TransferLocalRef, GetString both converts the returned Java String and
                // deletes its local reference afterwards. A Java null gives null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setDobID", "(Ljava/lang/String;)V", "GetSetDobID_Ljava_lang_String_Handler")]
            set {
                const string __id = "setDobID.(Ljava/lang/String;)V";
                // The Java String is created before the try block so that it exists for the whole
                // call; the finally block below deletes it.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Deleting the argument's local reference in finally releases it even if the
                    // Java setter throws. Otherwise it would stay held until the current native
                    // frame ends.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getFinishDate, the first of the two Long-typed properties.
        /// </summary>
        static Delegate? cb_getFinishDate;
#pragma warning disable 0169
        static Delegate GetGetFinishDateHandler ()
        {
            if (cb_getFinishDate == null)
                cb_getFinishDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetFinishDate);
            return cb_getFinishDate;
        }

        static IntPtr n_GetFinishDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Same conversion as the Integer getters: a fresh local reference to the Long object,
            // or IntPtr.Zero for null. The value is never turned into a managed long.
            return JNIEnv.ToLocalJniHandle (__this.FinishDate);
        }
#pragma warning restore 0169

        static Delegate? cb_setFinishDate_Ljava_lang_Long_;
#pragma warning disable 0169
        static Delegate GetSetFinishDate_Ljava_lang_Long_Handler ()
        {
            if (cb_setFinishDate_Ljava_lang_Long_ == null)
                cb_setFinishDate_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetFinishDate_Ljava_lang_Long_);
            return cb_setFinishDate_Ljava_lang_Long_;
        }

        static void n_SetFinishDate_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_finishDate)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The incoming Long is wrapped, not unboxed, so the override receives the Java object
            // itself.
            var finishDate = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_finishDate, JniHandleOwnership.DoNotTransfer)!;
            __this.FinishDate = finishDate;
        }
#pragma warning restore 0169

        /// <summary>
        /// Uses Java's boxed Long rather than a primitive long, which is why it can be null. The
        /// getter signature is "()Ljava/lang/Long;" and the setter signature is
        /// "(Ljava/lang/Long;)V".
        /// </summary>
        public virtual unsafe global::Java.Lang.Long? FinishDate {
            [Register ("getFinishDate", "()Ljava/lang/Long;", "GetGetFinishDateHandler")]
            get {
                const string __id = "getFinishDate.()Ljava/lang/Long;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setFinishDate", "(Ljava/lang/Long;)V", "GetSetFinishDate_Ljava_lang_Long_Handler")]
            set {
                const string __id = "setFinishDate.(Ljava/lang/Long;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // Same null-to-zero mapping as the Integer setters, with the Long wrapper's
                    // own handle passed otherwise.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Prevents the Long wrapper from being collected, and its handle released,
                    // before Java has finished reading the argument.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getLevel, a String-typed property that follows the DobID pattern.
        /// </summary>
        static Delegate? cb_getLevel;
#pragma warning disable 0169
        static Delegate GetGetLevelHandler ()
        {
            if (cb_getLevel == null)
                cb_getLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetLevel);
            return cb_getLevel;
        }

        static IntPtr n_GetLevel (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a new Java String built from the managed Level. Java receives it as the
            // method result.
            return JNIEnv.NewString (__this.Level);
        }
#pragma warning restore 0169

        static Delegate? cb_setLevel_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetLevel_Ljava_lang_String_Handler ()
        {
            if (cb_setLevel_Ljava_lang_String_ == null)
                cb_setLevel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetLevel_Ljava_lang_String_);
            return cb_setLevel_Ljava_lang_String_;
        }

        static void n_SetLevel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_level)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetString converts the Java String argument. A Java null gives null despite the !.
            var level = JNIEnv.GetString (native_level, JniHandleOwnership.DoNotTransfer)!;
            __this.Level = level;
        }
#pragma warning restore 0169

        /// <summary>
        /// Level maps to getLevel/setLevel with JNI signatures "()Ljava/lang/String;" and
        /// "(Ljava/lang/String;)V".
        /// </summary>
        public virtual unsafe string? Level {
            [Register ("getLevel", "()Ljava/lang/String;", "GetGetLevelHandler")]
            get {
                const string __id = "getLevel.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setLevel", "(Ljava/lang/String;)V", "GetSetLevel_Ljava_lang_String_Handler")]
            set {
                const string __id = "setLevel.(Ljava/lang/String;)V";
                // Converts the managed value into a Java String local reference before the call.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Releases that local reference once setLevel returns or throws.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getParentSpan, used only when a managed subclass overrides
        /// ParentSpan.
        /// </summary>
        static Delegate? cb_getParentSpan;
#pragma warning disable 0169
        static Delegate GetGetParentSpanHandler ()
        {
            if (cb_getParentSpan == null)
                cb_getParentSpan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetParentSpan);
            return cb_getParentSpan;
        }

        static IntPtr n_GetParentSpan (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The value passes through the property, so a subclass override decides what Java
            // sees.
            return JNIEnv.NewString (__this.ParentSpan);
        }
#pragma warning restore 0169

        static Delegate? cb_setParentSpan_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetParentSpan_Ljava_lang_String_Handler ()
        {
            if (cb_setParentSpan_Ljava_lang_String_ == null)
                cb_setParentSpan_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetParentSpan_Ljava_lang_String_);
            return cb_setParentSpan_Ljava_lang_String_;
        }

        static void n_SetParentSpan_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parentSpan)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var parentSpan = JNIEnv.GetString (native_parentSpan, JniHandleOwnership.DoNotTransfer)!;
            __this.ParentSpan = parentSpan;
        }
#pragma warning restore 0169

        /// <summary>
        /// ParentSpan is another String property. Converting on every access means a managed caller
        /// never holds a Java reference for it.
        /// </summary>
        public virtual unsafe string? ParentSpan {
            [Register ("getParentSpan", "()Ljava/lang/String;", "GetGetParentSpanHandler")]
            get {
                const string __id = "getParentSpan.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setParentSpan", "(Ljava/lang/String;)V", "GetSetParentSpan_Ljava_lang_String_Handler")]
            set {
                const string __id = "setParentSpan.(Ljava/lang/String;)V";
                // Each set allocates one Java String, which the finally block frees.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getProcessID, built lazily like the others.
        /// </summary>
        static Delegate? cb_getProcessID;
#pragma warning disable 0169
        static Delegate GetGetProcessIDHandler ()
        {
            if (cb_getProcessID == null)
                cb_getProcessID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetProcessID);
            return cb_getProcessID;
        }

        static IntPtr n_GetProcessID (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // NewString creates a fresh Java String for each call from Java.
            return JNIEnv.NewString (__this.ProcessID);
        }
#pragma warning restore 0169

        static Delegate? cb_setProcessID_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetProcessID_Ljava_lang_String_Handler ()
        {
            if (cb_setProcessID_Ljava_lang_String_ == null)
                cb_setProcessID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetProcessID_Ljava_lang_String_);
            return cb_setProcessID_Ljava_lang_String_;
        }

        static void n_SetProcessID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_processID)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var processID = JNIEnv.GetString (native_processID, JniHandleOwnership.DoNotTransfer)!;
            __this.ProcessID = processID;
        }
#pragma warning restore 0169

        /// <summary>
        /// ProcessID maps to getProcessID/setProcessID. Each read makes a new .NET string, so two
        /// reads are equal by value but need not be the same object.
        /// </summary>
        public virtual unsafe string? ProcessID {
            [Register ("getProcessID", "()Ljava/lang/String;", "GetGetProcessIDHandler")]
            get {
                const string __id = "getProcessID.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setProcessID", "(Ljava/lang/String;)V", "GetSetProcessID_Ljava_lang_String_Handler")]
            set {
                const string __id = "setProcessID.(Ljava/lang/String;)V";
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getProperties.
        /// </summary>
        static Delegate? cb_getProperties;
#pragma warning disable 0169
        static Delegate GetGetPropertiesHandler ()
        {
            if (cb_getProperties == null)
                cb_getProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetProperties);
            return cb_getProperties;
        }

        static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns the managed Properties string to Java as a new local String reference.
            return JNIEnv.NewString (__this.Properties);
        }
#pragma warning restore 0169

        static Delegate? cb_setProperties_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetProperties_Ljava_lang_String_Handler ()
        {
            if (cb_setProperties_Ljava_lang_String_ == null)
                cb_setProperties_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetProperties_Ljava_lang_String_);
            return cb_setProperties_Ljava_lang_String_;
        }

        static void n_SetProperties_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_properties)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var properties = JNIEnv.GetString (native_properties, JniHandleOwnership.DoNotTransfer)!;
            __this.Properties = properties;
        }
#pragma warning restore 0169

        /// <summary>
        /// Properties is a plain String property and goes through the same conversions as DobID.
        /// </summary>
        public virtual unsafe string? Properties {
            [Register ("getProperties", "()Ljava/lang/String;", "GetGetPropertiesHandler")]
            get {
                const string __id = "getProperties.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setProperties", "(Ljava/lang/String;)V", "GetSetProperties_Ljava_lang_String_Handler")]
            set {
                const string __id = "setProperties.(Ljava/lang/String;)V";
                // The argument reference is created here and deleted in the finally block.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getScreenID, an Integer-typed property like DatabaseID.
        /// </summary>
        static Delegate? cb_getScreenID;
#pragma warning disable 0169
        static Delegate GetGetScreenIDHandler ()
        {
            if (cb_getScreenID == null)
                cb_getScreenID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetScreenID);
            return cb_getScreenID;
        }

        static IntPtr n_GetScreenID (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle makes a new local reference for Java to own, so the managed wrapper
            // keeps its own handle.
            return JNIEnv.ToLocalJniHandle (__this.ScreenID);
        }
#pragma warning restore 0169

        static Delegate? cb_setScreenID_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetScreenID_Ljava_lang_Integer_Handler ()
        {
            if (cb_setScreenID_Ljava_lang_Integer_ == null)
                cb_setScreenID_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetScreenID_Ljava_lang_Integer_);
            return cb_setScreenID_Ljava_lang_Integer_;
        }

        static void n_SetScreenID_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screenID)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the Integer argument without taking ownership, because the Java caller still
            // owns the reference.
            var screenID = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_screenID, JniHandleOwnership.DoNotTransfer)!;
            __this.ScreenID = screenID;
        }
#pragma warning restore 0169

        /// <summary>
        /// ScreenID maps to getScreenID/setScreenID. As a boxed Integer it can be null on both
        /// sides.
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer? ScreenID {
            [Register ("getScreenID", "()Ljava/lang/Integer;", "GetGetScreenIDHandler")]
            get {
                const string __id = "getScreenID.()Ljava/lang/Integer;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setScreenID", "(Ljava/lang/Integer;)V", "GetSetScreenID_Ljava_lang_Integer_Handler")]
            set {
                const string __id = "setScreenID.(Ljava/lang/Integer;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // Null becomes IntPtr.Zero; otherwise the existing wrapper handle is passed.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the Integer wrapper alive for the duration of the Java call.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getScreenName.
        /// </summary>
        static Delegate? cb_getScreenName;
#pragma warning disable 0169
        static Delegate GetGetScreenNameHandler ()
        {
            if (cb_getScreenName == null)
                cb_getScreenName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetScreenName);
            return cb_getScreenName;
        }

        static IntPtr n_GetScreenName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed ScreenName becomes a new Java String for the caller.
            return JNIEnv.NewString (__this.ScreenName);
        }
#pragma warning restore 0169

        static Delegate? cb_setScreenName_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetScreenName_Ljava_lang_String_Handler ()
        {
            if (cb_setScreenName_Ljava_lang_String_ == null)
                cb_setScreenName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetScreenName_Ljava_lang_String_);
            return cb_setScreenName_Ljava_lang_String_;
        }

        static void n_SetScreenName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screenName)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the Java argument to a .NET string before assigning it through the
            // property.
            var screenName = JNIEnv.GetString (native_screenName, JniHandleOwnership.DoNotTransfer)!;
            __this.ScreenName = screenName;
        }
#pragma warning restore 0169

        /// <summary>
        /// ScreenName maps to getScreenName/setScreenName using the String conversions described
        /// for DobID.
        /// </summary>
        public virtual unsafe string? ScreenName {
            [Register ("getScreenName", "()Ljava/lang/String;", "GetGetScreenNameHandler")]
            get {
                const string __id = "getScreenName.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setScreenName", "(Ljava/lang/String;)V", "GetSetScreenName_Ljava_lang_String_Handler")]
            set {
                const string __id = "setScreenName.(Ljava/lang/String;)V";
                // Creates the Java String argument, which is released after the call.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getSourceID, an Integer-typed property.
        /// </summary>
        static Delegate? cb_getSourceID;
#pragma warning disable 0169
        static Delegate GetGetSourceIDHandler ()
        {
            if (cb_getSourceID == null)
                cb_getSourceID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetSourceID);
            return cb_getSourceID;
        }

        static IntPtr n_GetSourceID (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a new local reference to the SourceID Integer, or zero when it is null.
            return JNIEnv.ToLocalJniHandle (__this.SourceID);
        }
#pragma warning restore 0169

        static Delegate? cb_setSourceID_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetSourceID_Ljava_lang_Integer_Handler ()
        {
            if (cb_setSourceID_Ljava_lang_Integer_ == null)
                cb_setSourceID_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetSourceID_Ljava_lang_Integer_);
            return cb_setSourceID_Ljava_lang_Integer_;
        }

        static void n_SetSourceID_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceID)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Integer wrapper is looked up without taking over the caller's reference.
            var sourceID = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_sourceID, JniHandleOwnership.DoNotTransfer)!;
            __this.SourceID = sourceID;
        }
#pragma warning restore 0169

        /// <summary>
        /// SourceID maps to getSourceID/setSourceID with Integer signatures such as
        /// "()Ljava/lang/Integer;".
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer? SourceID {
            [Register ("getSourceID", "()Ljava/lang/Integer;", "GetGetSourceIDHandler")]
            get {
                const string __id = "getSourceID.()Ljava/lang/Integer;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSourceID", "(Ljava/lang/Integer;)V", "GetSetSourceID_Ljava_lang_Integer_Handler")]
            set {
                const string __id = "setSourceID.(Ljava/lang/Integer;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // Passes the handle, or zero for null, as the single JNI argument.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the wrapper, and so its handle, valid until setSourceID returns.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getSourceName.
        /// </summary>
        static Delegate? cb_getSourceName;
#pragma warning disable 0169
        static Delegate GetGetSourceNameHandler ()
        {
            if (cb_getSourceName == null)
                cb_getSourceName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetSourceName);
            return cb_getSourceName;
        }

        static IntPtr n_GetSourceName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Builds a new Java String from the managed SourceName for the return value.
            return JNIEnv.NewString (__this.SourceName);
        }
#pragma warning restore 0169

        static Delegate? cb_setSourceName_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSourceName_Ljava_lang_String_Handler ()
        {
            if (cb_setSourceName_Ljava_lang_String_ == null)
                cb_setSourceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetSourceName_Ljava_lang_String_);
            return cb_setSourceName_Ljava_lang_String_;
        }

        static void n_SetSourceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceName)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var sourceName = JNIEnv.GetString (native_sourceName, JniHandleOwnership.DoNotTransfer)!;
            __this.SourceName = sourceName;
        }
#pragma warning restore 0169

        /// <summary>
        /// SourceName maps to getSourceName/setSourceName, converting text on each access.
        /// </summary>
        public virtual unsafe string? SourceName {
            [Register ("getSourceName", "()Ljava/lang/String;", "GetGetSourceNameHandler")]
            get {
                const string __id = "getSourceName.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSourceName", "(Ljava/lang/String;)V", "GetSetSourceName_Ljava_lang_String_Handler")]
            set {
                const string __id = "setSourceName.(Ljava/lang/String;)V";
                // This local reference is deleted in finally whether or not setSourceName throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getSpanID.
        /// </summary>
        static Delegate? cb_getSpanID;
#pragma warning disable 0169
        static Delegate GetGetSpanIDHandler ()
        {
            if (cb_getSpanID == null)
                cb_getSpanID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetSpanID);
            return cb_getSpanID;
        }

        static IntPtr n_GetSpanID (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Hands Java a new String built from the managed SpanID value.
            return JNIEnv.NewString (__this.SpanID);
        }
#pragma warning restore 0169

        static Delegate? cb_setSpanID_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSpanID_Ljava_lang_String_Handler ()
        {
            if (cb_setSpanID_Ljava_lang_String_ == null)
                cb_setSpanID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetSpanID_Ljava_lang_String_);
            return cb_setSpanID_Ljava_lang_String_;
        }

        static void n_SetSpanID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_spanID)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var spanID = JNIEnv.GetString (native_spanID, JniHandleOwnership.DoNotTransfer)!;
            __this.SpanID = spanID;
        }
#pragma warning restore 0169

        /// <summary>
        /// SpanID maps to getSpanID/setSpanID. It sits next to ParentSpan, and both are stored
        /// independently on the Java object.
        /// </summary>
        public virtual unsafe string? SpanID {
            [Register ("getSpanID", "()Ljava/lang/String;", "GetGetSpanIDHandler")]
            get {
                const string __id = "getSpanID.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setSpanID", "(Ljava/lang/String;)V", "GetSetSpanID_Ljava_lang_String_Handler")]
            set {
                const string __id = "setSpanID.(Ljava/lang/String;)V";
                // Creates the Java String argument, which the finally block releases.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getStartDate, the second Long-typed property.
        /// </summary>
        static Delegate? cb_getStartDate;
#pragma warning disable 0169
        static Delegate GetGetStartDateHandler ()
        {
            if (cb_getStartDate == null)
                cb_getStartDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetStartDate);
            return cb_getStartDate;
        }

        static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a local reference to the StartDate Long, or IntPtr.Zero for null.
            return JNIEnv.ToLocalJniHandle (__this.StartDate);
        }
#pragma warning restore 0169

        static Delegate? cb_setStartDate_Ljava_lang_Long_;
#pragma warning disable 0169
        static Delegate GetSetStartDate_Ljava_lang_Long_Handler ()
        {
            if (cb_setStartDate_Ljava_lang_Long_ == null)
                cb_setStartDate_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetStartDate_Ljava_lang_Long_);
            return cb_setStartDate_Ljava_lang_Long_;
        }

        static void n_SetStartDate_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_startDate)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Long argument is wrapped as a Java object; no numeric conversion happens.
            var startDate = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_startDate, JniHandleOwnership.DoNotTransfer)!;
            __this.StartDate = startDate;
        }
#pragma warning restore 0169

        /// <summary>
        /// StartDate uses the same boxed Long signatures as FinishDate. The shown code links the
        /// two values in no way, so no ordering between them is enforced here.
        /// </summary>
        public virtual unsafe global::Java.Lang.Long? StartDate {
            [Register ("getStartDate", "()Ljava/lang/Long;", "GetGetStartDateHandler")]
            get {
                const string __id = "getStartDate.()Ljava/lang/Long;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setStartDate", "(Ljava/lang/Long;)V", "GetSetStartDate_Ljava_lang_Long_Handler")]
            set {
                const string __id = "setStartDate.(Ljava/lang/Long;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // Null maps to IntPtr.Zero; otherwise the Long wrapper's handle is passed.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds the Long wrapper alive across the JNI call.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector delegate for getState, the last Integer-typed property.
        /// </summary>
        static Delegate? cb_getState;
#pragma warning disable 0169
        static Delegate GetGetStateHandler ()
        {
            if (cb_getState == null)
                cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L)n_GetState);
            return cb_getState;
        }

        static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Returns a fresh local reference to the State Integer, or zero for null.
            return JNIEnv.ToLocalJniHandle (__this.State);
        }
#pragma warning restore 0169

        static Delegate? cb_setState_Ljava_lang_Integer_;
#pragma warning disable 0169
        static Delegate GetSetState_Ljava_lang_Integer_Handler ()
        {
            if (cb_setState_Ljava_lang_Integer_ == null)
                cb_setState_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V)n_SetState_Ljava_lang_Integer_);
            return cb_setState_Ljava_lang_Integer_;
        }

        static void n_SetState_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_state)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Bam2.Entity.BAMEventDB> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Wraps the incoming Integer, which may be null, before assigning it through the
            // property.
            var state = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_state, JniHandleOwnership.DoNotTransfer)!;
            __this.State = state;
        }
#pragma warning restore 0169

        /// <summary>
        /// State maps to getState/setState with "()Ljava/lang/Integer;" and
        /// "(Ljava/lang/Integer;)V".
        /// </summary>
        public virtual unsafe global::Java.Lang.Integer? State {
            [Register ("getState", "()Ljava/lang/Integer;", "GetGetStateHandler")]
            get {
                const string __id = "getState.()Ljava/lang/Integer;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setState", "(Ljava/lang/Integer;)V", "GetSetState_Ljava_lang_Integer_Handler")]
            set {
                const string __id = "setState.(Ljava/lang/Integer;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // Passes zero for null or the wrapper handle as the only argument.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the State wrapper reachable until setState returns.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// A single table per type, built from the Java class path and typeof(BAMEventDB). Every
        /// __id lookup in the constructor and accessors goes through it, and it also supplies
        /// class_ref, JniPeerMembers, ThresholdClass and ThresholdType.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/entity/BAMEventDB", typeof (BAMEventDB));
        
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // The Java class whose implementation the accessors call non-virtually when the
            // runtime type is a managed subclass.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // The managed type compared with GetType() to decide between virtual and non-virtual
            // invocation. For a plain BAMEventDB instance the two match, so Java's own dispatch is
            // used.
            get { return _members.ManagedPeerType; }
        }
    }
}
