/*
 * Exposes four Java certificate and CRL helper classes from org.spongycastle.cert.jcajce to C# as
 * managed wrappers, each deriving from the matching wrapper in Org.Spongycastle.Cert. Each wrapper
 * keeps one static JniPeerMembers table keyed by its Java class name, and its properties and
 * constructors reach the Java side through that table. A public constructor turns its managed
 * arguments into JNI handles, asks the runtime to create the Java object, binds the returned
 * reference to the wrapper with SetHandle, and then completes construction with
 * FinishCreateInstance using the same signature. The protected (IntPtr, JniHandleOwnership)
 * constructors wrap a Java object that already exists instead of creating one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLHolder']"
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/cert/jcajce/JcaX509CRLHolder", DoNotGenerateAcw = true)]
    public class JcaX509CRLHolder : global::Org.Spongycastle.Cert.X509CRLHolder
    {
        /// <summary>
        /// Built once per class; the JNI class name must match the Java class exactly, because the
        /// class handle, constructor lookups and the three overridden properties below all come
        /// from this one table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/jcajce/JcaX509CRLHolder", typeof(JcaX509CRLHolder));

        /// <summary>
        /// Hides the base wrapper's class_ref with this class's own JNI class handle, so asking
        /// this type for class_ref yields JcaX509CRLHolder's Java class rather than
        /// X509CRLHolder's.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns this class's table rather than the inherited one, so member lookups made through
        /// the base wrapper resolve against the Java subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports this class's own Java class handle, read from the same table as class_ref, so it
        /// does not fall back to the base wrapper's value.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass: the Type the table was created with, here
        /// typeof(JcaX509CRLHolder).
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference without creating or constructing a Java object;
        /// transfer tells the base whether this wrapper takes over that reference or only borrows
        /// it.
        /// </summary>
        protected JcaX509CRLHolder(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLHolder']/constructor[@name='JcaX509CRLHolder' and count(parameter)=1 and parameter[1][@type='java.security.cert.X509CRL']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/security/cert/X509CRL;)V", "")]
        public unsafe JcaX509CRLHolder(global::Java.Security.Cert.X509CRL crl) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor ran with IntPtr.Zero, so Handle is normally still zero here; if
            // a Java object is already bound to this wrapper, creating another would give one
            // wrapper two Java objects, so the constructor stops.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // One JNI argument slot per parameter in the signature, allocated on the stack,
                // which is why the constructor is unsafe; the slot count and order must match the
                // descriptor string.
                var __args = stackalloc JniArgumentValue[1];
                // A null crl is passed as a zero handle, which the Java constructor receives as
                // null; any argument checks happen on the Java side.
                __args [0] = new JniArgumentValue((crl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crl).Handle);
                // Creates the Java object for this wrapper's runtime type, taken from GetType() so
                // a managed subclass is honoured, and returns a local reference; construction is
                // completed by FinishCreateInstance below.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/security/cert/X509CRL;)V", GetType(), __args);
                // Binds the returned local reference to this wrapper; TransferLocalRef hands
                // ownership of it to the wrapper. This must precede FinishCreateInstance, which is
                // given this and so needs the wrapper already linked to its Java object.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Uses the same signature and argument slots as StartCreateInstance; a different
                // descriptor would pick a different Java constructor or none at all.
                _members.InstanceMethods.FinishCreateInstance("(Ljava/security/cert/X509CRL;)V", this, __args);
            }
            finally
            {
                // Keeps the managed crl wrapper reachable until the JNI calls have used its raw
                // handle; otherwise it could be collected after Handle was read and release the
                // reference mid-call.
                global::System.GC.KeepAlive(crl);
            }
        }

    }

    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v1CertificateBuilder']"
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/cert/jcajce/JcaX509v1CertificateBuilder", DoNotGenerateAcw = true)]
    public class JcaX509v1CertificateBuilder : global::Org.Spongycastle.Cert.X509v1CertificateBuilder
    {
        /// <summary>
        /// Each wrapper needs its own table: the constructor lookups below use this class's JNI
        /// name, not that of X509v1CertificateBuilder.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/jcajce/JcaX509v1CertificateBuilder", typeof(JcaX509v1CertificateBuilder));

        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java JcaX509v1CertificateBuilder already exists; no Java constructor runs,
        /// and transfer decides who releases the reference.
        /// </summary>
        protected JcaX509v1CertificateBuilder(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v1CertificateBuilder']/constructor[@name='JcaX509v1CertificateBuilder' and count(parameter)=6 and parameter[1][@type='javax.security.auth.x500.X500Principal'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='javax.security.auth.x500.X500Principal'] and parameter[6][@type='java.security.PublicKey']]"
        [global::Android.Runtime.Register(".ctor", "(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", "")]
        public unsafe JcaX509v1CertificateBuilder(global::Javax.Security.Auth.X500.X500Principal issuer, global::Java.Math.BigInteger serial, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Javax.Security.Auth.X500.X500Principal subject, global::Java.Security.IPublicKey publicKey) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // As in the other wrappers, an already bound Java object leaves nothing to create.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Six slots in descriptor order: issuer, serial, notBefore, notAfter, subject,
                // publicKey. Swapping issuer and subject would still compile, since both are
                // X500Principal, but would pass the two names to Java in swapped roles.
                var __args = stackalloc JniArgumentValue[6];
                __args [0] = new JniArgumentValue((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
                __args [1] = new JniArgumentValue((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
                __args [2] = new JniArgumentValue((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
                __args [3] = new JniArgumentValue((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
                __args [4] = new JniArgumentValue((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
                // publicKey is typed as the IPublicKey interface; the cast to Java.Lang.Object
                // throws InvalidCastException for an implementation that is not a
                // Java.Lang.Object, before any Java call is made.
                __args [5] = new JniArgumentValue((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
                // The last descriptor entry is java.security.PublicKey, the Java interface that
                // IPublicKey stands for.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", this, __args);
            }
            finally
            {
                // Every argument whose handle went into a slot is kept alive; for a null argument
                // KeepAlive has no effect.
                global::System.GC.KeepAlive(issuer);
                global::System.GC.KeepAlive(serial);
                global::System.GC.KeepAlive(notBefore);
                global::System.GC.KeepAlive(notAfter);
                global::System.GC.KeepAlive(subject);
                global::System.GC.KeepAlive(publicKey);
            }
        }

    }

    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v2CRLBuilder']"
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/cert/jcajce/JcaX509v2CRLBuilder", DoNotGenerateAcw = true)]
    public class JcaX509v2CRLBuilder : global::Org.Spongycastle.Cert.X509v2CRLBuilder
    {
        /// <summary>
        /// Table for the CRL builder; constructors below are looked up by descriptor against this
        /// class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/jcajce/JcaX509v2CRLBuilder", typeof(JcaX509v2CRLBuilder));

        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java CRL builder; ownership of javaReference follows transfer, as in
        /// the other wrappers.
        /// </summary>
        protected JcaX509v2CRLBuilder(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v2CRLBuilder']/constructor[@name='JcaX509v2CRLBuilder' and count(parameter)=2 and parameter[1][@type='javax.security.auth.x500.X500Principal'] and parameter[2][@type='java.util.Date']]"
        [global::Android.Runtime.Register(".ctor", "(Ljavax/security/auth/x500/X500Principal;Ljava/util/Date;)V", "")]
        public unsafe JcaX509v2CRLBuilder(global::Javax.Security.Auth.X500.X500Principal issuer, global::Java.Util.Date now) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Two slots: the issuer name and the Date passed as now.
                var __args = stackalloc JniArgumentValue[2];
                __args [0] = new JniArgumentValue((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
                // A null now reaches Java as null; this wrapper does not fill in the current time
                // itself.
                __args [1] = new JniArgumentValue((now == null) ? IntPtr.Zero : ((global::Java.Lang.Object) now).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljavax/security/auth/x500/X500Principal;Ljava/util/Date;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljavax/security/auth/x500/X500Principal;Ljava/util/Date;)V", this, __args);
            }
            finally
            {
                // Both wrappers stay reachable until Java has finished with their handles, even if
                // the Java constructor throws.
                global::System.GC.KeepAlive(issuer);
                global::System.GC.KeepAlive(now);
            }
        }

    }

    // Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v3CertificateBuilder']"
    [global::Android.Runtime.RegisterAttribute("org/spongycastle/cert/jcajce/JcaX509v3CertificateBuilder", DoNotGenerateAcw = true)]
    public class JcaX509v3CertificateBuilder : global::Org.Spongycastle.Cert.X509v3CertificateBuilder
    {
        /// <summary>
        /// One table serves both public constructors below; each finds its Java constructor by its
        /// own descriptor.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/spongycastle/cert/jcajce/JcaX509v3CertificateBuilder", typeof(JcaX509v3CertificateBuilder));

        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java v3 builder without calling either public constructor's Java
        /// counterpart.
        /// </summary>
        protected JcaX509v3CertificateBuilder(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v3CertificateBuilder']/constructor[@name='JcaX509v3CertificateBuilder' and count(parameter)=6 and parameter[1][@type='java.security.cert.X509Certificate'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='javax.security.auth.x500.X500Principal'] and parameter[6][@type='java.security.PublicKey']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/security/cert/X509Certificate;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", "")]
        public unsafe JcaX509v3CertificateBuilder(global::Java.Security.Cert.X509Certificate issuerCert, global::Java.Math.BigInteger serial, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Javax.Security.Auth.X500.X500Principal subject, global::Java.Security.IPublicKey publicKey) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Overload taking the issuer's certificate; both overloads have six parameters and
            // differ only in the first type, so a call whose first argument is a bare null is
            // ambiguous in C# and needs a cast.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                var __args = stackalloc JniArgumentValue[6];
                // The certificate's handle fills slot 0, matching
                // Ljava/security/cert/X509Certificate; at the start of the descriptor; the
                // remaining five slots are built exactly as in the other overload.
                __args [0] = new JniArgumentValue((issuerCert == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuerCert).Handle);
                __args [1] = new JniArgumentValue((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
                __args [2] = new JniArgumentValue((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
                __args [3] = new JniArgumentValue((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
                __args [4] = new JniArgumentValue((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
                __args [5] = new JniArgumentValue((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
                // This descriptor differs from the second overload's only in its first parameter
                // type, which is how JNI tells the two Java constructors apart.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/security/cert/X509Certificate;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/security/cert/X509Certificate;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", this, __args);
            }
            finally
            {
                // Kept in the finally block so the certificate and the other wrappers stay valid
                // even when the Java constructor throws and the exception propagates.
                global::System.GC.KeepAlive(issuerCert);
                global::System.GC.KeepAlive(serial);
                global::System.GC.KeepAlive(notBefore);
                global::System.GC.KeepAlive(notAfter);
                global::System.GC.KeepAlive(subject);
                global::System.GC.KeepAlive(publicKey);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509v3CertificateBuilder']/constructor[@name='JcaX509v3CertificateBuilder' and count(parameter)=6 and parameter[1][@type='javax.security.auth.x500.X500Principal'] and parameter[2][@type='java.math.BigInteger'] and parameter[3][@type='java.util.Date'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='javax.security.auth.x500.X500Principal'] and parameter[6][@type='java.security.PublicKey']]"
        [global::Android.Runtime.Register(".ctor", "(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", "")]
        public unsafe JcaX509v3CertificateBuilder(global::Javax.Security.Auth.X500.X500Principal issuer, global::Java.Math.BigInteger serial, global::Java.Util.Date notBefore, global::Java.Util.Date notAfter, global::Javax.Security.Auth.X500.X500Principal subject, global::Java.Security.IPublicKey publicKey) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Overload taking only the issuer's name; its body matches the one above except for
            // the type of slot 0 and the descriptor.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                var __args = stackalloc JniArgumentValue[6];
                // issuer is an X500Principal here, so slot 0 carries a name handle rather than a
                // certificate handle.
                __args [0] = new JniArgumentValue((issuer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) issuer).Handle);
                __args [1] = new JniArgumentValue((serial == null) ? IntPtr.Zero : ((global::Java.Lang.Object) serial).Handle);
                __args [2] = new JniArgumentValue((notBefore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notBefore).Handle);
                __args [3] = new JniArgumentValue((notAfter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notAfter).Handle);
                __args [4] = new JniArgumentValue((subject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) subject).Handle);
                __args [5] = new JniArgumentValue((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
                // Same descriptor as JcaX509v1CertificateBuilder's constructor, but resolved
                // through this class's table, so it selects the v3 builder's Java constructor.
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljavax/security/auth/x500/X500Principal;Ljava/math/BigInteger;Ljava/util/Date;Ljava/util/Date;Ljavax/security/auth/x500/X500Principal;Ljava/security/PublicKey;)V", this, __args);
            }
            finally
            {
                // Same reachability rule as the first overload: every wrapper whose handle was
                // placed in a slot is kept alive past both JNI calls.
                global::System.GC.KeepAlive(issuer);
                global::System.GC.KeepAlive(serial);
                global::System.GC.KeepAlive(notBefore);
                global::System.GC.KeepAlive(notAfter);
                global::System.GC.KeepAlive(subject);
                global::System.GC.KeepAlive(publicKey);
            }
        }

    }
}
