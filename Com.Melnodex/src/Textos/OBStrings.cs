/*
 * Exposes a Java singleton and its nested Java enums to C# through JNI, so managed code can pass
 * an Android Context to the singleton and read or change the text string carried by each enum
 * constant. Each type holds one static JniPeerMembers table that is bound to its Java class name.
 * Each member resolves a "name.descriptor" string through that table, makes the JNI call, and then
 * wraps any returned local reference in a managed peer that takes ownership of it. Strings sent to
 * Java are created as local references and released in finally blocks. Permission is a plain
 * instantiable class that nests a further enum, PermissionAudio.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Textos {

    [Register("com/melnodex/textos/OBStrings", DoNotGenerateAcw = true)]
    public sealed partial class OBStrings : Java.Lang.Object {

        /// <summary>
        /// Built once and shared by every member of OBStrings. It resolves the field and method
        /// strings below against com/melnodex/textos/OBStrings, so a string that does not match the
        /// Java class fails only when the member using it is first called.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/textos/OBStrings", typeof(OBStrings));

        [Register("INSTANCE")]
        public static OBStrings Instance {
            get {
                // The static INSTANCE field is read again on every access, with no managed copy
                // kept, so the result follows whatever the Java field currently holds.
                var __v = _members.StaticFields.GetObjectValue("INSTANCE.Lcom/melnodex/textos/OBStrings;");
                // TransferLocalRef hands the local reference from the field read to the wrapper,
                // which releases it. Without that, every access would leave one JNI local
                // reference behind.
                return Java.Lang.Object.GetObject<OBStrings>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr class_ref {
            // Raw JNI class handle taken from the shared member table; nothing here creates or
            // frees it.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            // Gives the Java.Lang.Object base this type's member table, so calls resolve against
            // OBStrings's own Java class and not against a base class.
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Reports this binding's own Java class; the runtime compares it with an instance's
            // real class when it routes calls.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            // The managed counterpart of ThresholdClass: the type that this binding layer stands
            // for.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to attach a managed peer to an existing Java object. The ownership
        /// flag decides whether the given reference is taken over or copied.
        /// </summary>
        internal OBStrings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        [Register("initObString", "(Landroid/content/Context;)V", "")]
        public unsafe void InitObString(Android.Content.Context context) {
            try {
                // Holds a single argument slot on the stack, valid only for the length of this
                // call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                // The nonvirtual call runs OBStrings's own initObString. The descriptor
                // "(Landroid/content/Context;)V" must match the Java signature exactly, or the
                // method lookup fails.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("initObString.(Landroid/content/Context;)V", this, __args);
            } finally {
                // Keeps context reachable until the JNI call returns. Otherwise the collector
                // could finalize the wrapper and release the handle that was copied into __args
                // while Java is still using it.
                GC.KeepAlive(context);
            }
        }

        [Register("com/melnodex/textos/OBStrings$androidNFC", DoNotGenerateAcw = true)]
        public sealed class AndroidNFC : Java.Lang.Enum {

            /// <summary>
            /// A table separate from the outer class's table, bound to OBStrings$androidNFC; every
            /// static field and method of this enum resolves through it.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/textos/OBStrings$androidNFC", typeof(AndroidNFC));

            /// <summary>
            /// Appends the enum's type descriptor to the constant name. For example, "nfcVerifying"
            /// becomes "nfcVerifying.Lcom/melnodex/textos/OBStrings$androidNFC;", and that static
            /// field is read. A name with no matching Java field fails at lookup time.
            /// </summary>
            private static AndroidNFC GetField(string name) {
                var __v = _members.StaticFields.GetObjectValue(name + ".Lcom/melnodex/textos/OBStrings$androidNFC;");
                return Java.Lang.Object.GetObject<AndroidNFC>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// The Register name and the string passed to GetField must match the Java constant
            /// exactly as spelled there. The C# property name can change freely, but the string
            /// cannot.
            /// </summary>
            [Register("nfcDisabledInstructionsFunctionalituNotAcaliable")]
            public static AndroidNFC NfcDisabledInstructionsFunctionalituNotAcaliable {
                // Each getter makes a fresh JNI field read and wraps the result; nothing is cached
                // on the managed side.
                get { return GetField("nfcDisabledInstructionsFunctionalituNotAcaliable"); }
            }

            [Register("nfcDisabledInstructionsNotAvaliable")]
            public static AndroidNFC NfcDisabledInstructionsNotAvaliable {
                get { return GetField("nfcDisabledInstructionsNotAvaliable"); }
            }

            [Register("nfcDisabledInstructionsReturn")]
            public static AndroidNFC NfcDisabledInstructionsReturn {
                get { return GetField("nfcDisabledInstructionsReturn"); }
            }

            [Register("nfcSettingsInstructionsButton")]
            public static AndroidNFC NfcSettingsInstructionsButton {
                get { return GetField("nfcSettingsInstructionsButton"); }
            }

            [Register("nfcSettingsInstructionsDescription")]
            public static AndroidNFC NfcSettingsInstructionsDescription {
                get { return GetField("nfcSettingsInstructionsDescription"); }
            }

            [Register("nfcSettingsInstructionsTitle")]
            public static AndroidNFC NfcSettingsInstructionsTitle {
                get { return GetField("nfcSettingsInstructionsTitle"); }
            }

            [Register("nfcVerifying")]
            public static AndroidNFC NfcVerifying {
                // Same pattern as the other constants: the string identifies the Java field, and
                // the property name is only the managed label.
                get { return GetField("nfcVerifying"); }
            }

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wrapping constructor, used when a Java constant is turned into a managed AndroidNFC
            /// by GetField, ValueOf or Values.
            /// </summary>
            internal AndroidNFC(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
            }

            public unsafe string Text {
                [Register("getText", "()Ljava/lang/String;", "")]
                get {
                    // Calls getText on this constant and copies the returned Java string into a
                    // managed string.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getText.()Ljava/lang/String;", this, null);
                    // TransferLocalRef lets GetString delete the local reference to the Java
                    // string once it has been copied.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register("setText", "(Ljava/lang/String;)V", "")]
                set {
                    // Creates a new Java string from value as a local reference, which this setter
                    // owns and must delete.
                    IntPtr native_value = JNIEnv.NewString(value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        __args[0] = new JniArgumentValue(native_value);
                        // Java enum constants are single shared instances, so setText acts on the
                        // same object that every other holder of this constant reaches.
                        _members.InstanceMethods.InvokeNonvirtualVoidMethod("setText.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        // Deleting in finally releases the local reference even when setText
                        // throws, since local references are a limited resource within a JNI
                        // frame.
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            [Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$androidNFC;", "")]
            public static unsafe AndroidNFC ValueOf(string p0) {
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // A static call on the enum's class, so no instance is involved.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$androidNFC;", __args);
                    return Java.Lang.Object.GetObject<AndroidNFC>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    // Releases the argument string whether valueOf returned or threw.
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            [Register("values", "()[Lcom/melnodex/textos/OBStrings$androidNFC;", "")]
            public static unsafe AndroidNFC[] Values() {
                var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/melnodex/textos/OBStrings$androidNFC;", null);
                // GetArray builds a managed array of wrappers and releases the local reference to
                // the Java array.
                return (AndroidNFC[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(AndroidNFC));
            }
        }

        [Register("com/melnodex/textos/OBStrings$cancelProcessAlert", DoNotGenerateAcw = true)]
        public sealed class CancelProcessAlert : Java.Lang.Enum {

            /// <summary>
            /// Member table bound to OBStrings$cancelProcessAlert. Its field and method strings all
            /// carry that class's descriptor.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/textos/OBStrings$cancelProcessAlert", typeof(CancelProcessAlert));

            private static CancelProcessAlert GetField(string name) {
                // For example, GetField("title") reads the static field
                // "title.Lcom/melnodex/textos/OBStrings$cancelProcessAlert;".
                var __v = _members.StaticFields.GetObjectValue(name + ".Lcom/melnodex/textos/OBStrings$cancelProcessAlert;");
                return Java.Lang.Object.GetObject<CancelProcessAlert>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("description")]
            public static CancelProcessAlert Description {
                // The string "description" must match the Java constant's name; each read goes to
                // the Java side.
                get { return GetField("description"); }
            }

            [Register("title")]
            public static CancelProcessAlert Title {
                get { return GetField("title"); }
            }

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Lets the runtime wrap an existing Java cancelProcessAlert constant.
            /// </summary>
            internal CancelProcessAlert(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
            }

            public unsafe string Text {
                [Register("getText", "()Ljava/lang/String;", "")]
                get {
                    // Reads the text currently held by this Java constant; the local string
                    // reference is freed after conversion.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getText.()Ljava/lang/String;", this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register("setText", "(Ljava/lang/String;)V", "")]
                set {
                    // The Java string made here is owned by this setter until the finally block
                    // deletes it.
                    IntPtr native_value = JNIEnv.NewString(value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        __args[0] = new JniArgumentValue(native_value);
                        // Changes the text on the single shared Java constant, not on a managed
                        // copy.
                        _members.InstanceMethods.InvokeNonvirtualVoidMethod("setText.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            [Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$cancelProcessAlert;", "")]
            public static unsafe CancelProcessAlert ValueOf(string p0) {
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // The lookup is case-sensitive and exact: "title" returns the Title constant,
                    // and any other spelling makes Java throw.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$cancelProcessAlert;", __args);
                    return Java.Lang.Object.GetObject<CancelProcessAlert>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            [Register("values", "()[Lcom/melnodex/textos/OBStrings$cancelProcessAlert;", "")]
            public static unsafe CancelProcessAlert[] Values() {
                var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/melnodex/textos/OBStrings$cancelProcessAlert;", null);
                // Returns a fresh managed array, in Java declaration order, that can be changed
                // without affecting the enum.
                return (CancelProcessAlert[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(CancelProcessAlert));
            }
        }

        [Register("com/melnodex/textos/OBStrings$common", DoNotGenerateAcw = true)]
        public sealed class Common : Java.Lang.Enum {

            /// <summary>
            /// Member table bound to OBStrings$common, used by the five constants below and by
            /// ValueOf and Values.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/textos/OBStrings$common", typeof(Common));

            private static Common GetField(string name) {
                // GetField("ok") reads "ok.Lcom/melnodex/textos/OBStrings$common;"; an unknown
                // name fails at field lookup.
                var __v = _members.StaticFields.GetObjectValue(name + ".Lcom/melnodex/textos/OBStrings$common;");
                return Java.Lang.Object.GetObject<Common>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("cancel")]
            public static Common Cancel {
                // The field name "cancel" is matched exactly against the Java constant.
                get { return GetField("cancel"); }
            }

            [Register("no")]
            public static Common No {
                get { return GetField("no"); }
            }

            [Register("ok")]
            public static Common Ok {
                get { return GetField("ok"); }
            }

            [Register("retry")]
            public static Common Retry {
                get { return GetField("retry"); }
            }

            [Register("yes")]
            public static Common Yes {
                get { return GetField("yes"); }
            }

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wrapping constructor called by the runtime, never by user code.
            /// </summary>
            internal Common(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
            }

            public unsafe string Text {
                [Register("getText", "()Ljava/lang/String;", "")]
                get {
                    // Fetches this constant's current Java text through a nonvirtual call to
                    // getText.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getText.()Ljava/lang/String;", this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register("setText", "(Ljava/lang/String;)V", "")]
                set {
                    // value is converted into a new Java string whose local reference must be
                    // freed below.
                    IntPtr native_value = JNIEnv.NewString(value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        __args[0] = new JniArgumentValue(native_value);
                        // Any change to Text is made on the Java constant, so a later getter call
                        // sees it.
                        _members.InstanceMethods.InvokeNonvirtualVoidMethod("setText.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            [Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$common;", "")]
            public static unsafe Common ValueOf(string p0) {
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // Common.ValueOf("yes") returns the constant that Yes reads; "Yes" matches
                    // nothing, because Java names are case-sensitive.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$common;", __args);
                    return Java.Lang.Object.GetObject<Common>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            [Register("values", "()[Lcom/melnodex/textos/OBStrings$common;", "")]
            public static unsafe Common[] Values() {
                var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/melnodex/textos/OBStrings$common;", null);
                // With five constants, this array has five wrappers, from Cancel through Yes, in
                // the order the Java enum declares them.
                return (Common[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Common));
            }
        }

        /// <summary>
        /// Binding for the Java enum OBStrings$error. Each constant carries a Text string that is
        /// read and written through JNI in the same way as the other enums here.
        /// </summary>
        [Register("com/melnodex/textos/OBStrings$error", DoNotGenerateAcw = true)]
        public sealed class Error : Java.Lang.Enum {

            /// <summary>
            /// Member table for OBStrings$error; its descriptors all end in "OBStrings$error;".
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/textos/OBStrings$error", typeof(Error));

            private static Error GetField(string name) {
                // GetField("noConnection") reads
                // "noConnection.Lcom/melnodex/textos/OBStrings$error;".
                var __v = _members.StaticFields.GetObjectValue(name + ".Lcom/melnodex/textos/OBStrings$error;");
                return Java.Lang.Object.GetObject<Error>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("errorTitle")]
            public static Error ErrorTitle {
                get { return GetField("errorTitle"); }
            }

            [Register("noConnection")]
            public static Error NoConnection {
                get { return GetField("noConnection"); }
            }

            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Attaches a managed wrapper to an existing Java error constant.
            /// </summary>
            internal Error(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
            }

            public unsafe string Text {
                [Register("getText", "()Ljava/lang/String;", "")]
                get {
                    // Nonvirtual call to getText on this constant; the string comes back as a
                    // local reference, which is consumed here.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getText.()Ljava/lang/String;", this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                [Register("setText", "(Ljava/lang/String;)V", "")]
                set {
                    // Local reference to the new Java string; deleted in finally.
                    IntPtr native_value = JNIEnv.NewString(value);
                    try {
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        __args[0] = new JniArgumentValue(native_value);
                        // Writes the text onto the shared Java constant.
                        _members.InstanceMethods.InvokeNonvirtualVoidMethod("setText.(Ljava/lang/String;)V", this, __args);
                    } finally {
                        JNIEnv.DeleteLocalRef(native_value);
                    }
                }
            }

            [Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$error;", "")]
            public static unsafe Error ValueOf(string p0) {
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // An exact, case-sensitive name match: "errorTitle" works, and anything else
                    // makes Java throw.
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$error;", __args);
                    return Java.Lang.Object.GetObject<Error>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            [Register("values", "()[Lcom/melnodex/textos/OBStrings$error;", "")]
            public static unsafe Error[] Values() {
                var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/melnodex/textos/OBStrings$error;", null);
                // Fresh array of the two constants, in Java declaration order.
                return (Error[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Error));
            }
        }

        [Register("com/melnodex/textos/OBStrings$permission", DoNotGenerateAcw = true)]
        public sealed partial class Permission : Java.Lang.Object {

            /// <summary>
            /// Member table bound to com/melnodex/textos/OBStrings$permission, shared by
            /// Permission's members.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/textos/OBStrings$permission", typeof(Permission));

            internal static IntPtr class_ref {
                // JNI class handle for OBStrings$permission, read from the shared table.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps a Java Permission object that already exists, as opposed to the public
            /// constructor below, which creates one.
            /// </summary>
            internal Permission(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
            }

            [Register(".ctor", "()V", "")]
            public unsafe Permission() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
                // If a Java object is already attached when the body runs, making a second one
                // would replace that handle, so the constructor stops here.
                if (Handle != IntPtr.Zero)
                    return;

                // Begins creating the Java object through its no-argument constructor "()V".
                // GetType() tells the runtime which managed type is being built.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                // Takes ownership of the new object's local reference and binds it to this wrapper
                // before FinishCreateInstance runs.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction of the Java object; together with StartCreateInstance it
                // yields one Java object per managed Permission.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }

            [Register("com/melnodex/textos/OBStrings$permission$permissionAudio", DoNotGenerateAcw = true)]
            public sealed partial class PermissionAudio : Java.Lang.Enum {

                /// <summary>
                /// GetField("body") reads the static field
                /// "body.Lcom/melnodex/textos/OBStrings$permission$permissionAudio;" and wraps the
                /// constant, taking over the local reference.
                /// </summary>
                private static PermissionAudio GetField(string name) {
                    var __v = _members.StaticFields.GetObjectValue(name + ".Lcom/melnodex/textos/OBStrings$permission$permissionAudio;");
                    return Java.Lang.Object.GetObject<PermissionAudio>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }

                [Register("accept")]
                public static PermissionAudio Accept {
                    // The string "accept" has to name the Java constant exactly; each access makes
                    // a new field read.
                    get { return GetField("accept"); }
                }

                [Register("body")]
                public static PermissionAudio Body {
                    get { return GetField("body"); }
                }

                [Register("cancel")]
                public static PermissionAudio Cancel {
                    get { return GetField("cancel"); }
                }

                [Register("title")]
                public static PermissionAudio Title {
                    // Same lookup, for the "title" constant of permissionAudio.
                    get { return GetField("title"); }
                }

                internal static IntPtr class_ref {
                    // Raw class handle read from the member table in scope.
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers {
                    // Hands the member table in scope to the base class for method and field
                    // resolution.
                    get { return _members; }
                }

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass {
                    // Java class that the runtime checks against when routing calls on this enum.
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                protected override Type ThresholdType {
                    // Managed type that pairs with ThresholdClass.
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Lets the runtime wrap a Java permissionAudio constant that GetField returns.
                /// </summary>
                internal PermissionAudio(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
                }
            }
        }
    }
}
