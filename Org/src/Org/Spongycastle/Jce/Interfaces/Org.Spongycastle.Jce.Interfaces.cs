using Java.Security;
using Org.Spongycastle.Operator;

namespace Org.Spongycastle.Jce.Interfaces
{
    /// <summary>
    /// A KeySore interface for provider specific extensions.<br />
    /// </summary>
    /// <remarks>
    /// A KeySore interface for provider specific extensions.<br />
    /// </remarks>
    /// <since>1.47</since>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/BCKeyStore", "", "Org.Spongycastle.Jce.Interfaces.IBCKeyStoreInvoker")]
    public partial interface IBCKeyStore : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Set a random source for a key store - this will likely be a StrongRandom if the underlying provider supports it.<br />
        /// </summary>
        /// <remarks>
        /// Set a random source for a key store - this will likely be a StrongRandom if the underlying provider supports it.<br />
        /// </remarks>
        /// <param name="random">initialised SecureRandom to be used by the provider implementing the keystore.</param>
        [global::Android.Runtime.Register("setRandom", "(Ljava/security/SecureRandom;)V", "GetSetRandom_Ljava_security_SecureRandom_Handler:Org.Spongycastle.Jce.Interfaces.IBCKeyStoreInvoker, Fido2DroidLibNet")]
        void SetRandom(Java.Security.SecureRandom p0);
    }

    /// <summary>
    /// The interface that wraps the provider object.<br />
    /// </summary>
    /// <remarks>
    /// The interface that wraps the provider object.<br />
    /// </remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/ConfigurableProvider", "", "Org.Spongycastle.Jce.Interfaces.IConfigurableProviderInvoker")]
    public partial interface IConfigurableProvider : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <java-name>EC_IMPLICITLY_CA</java-name>
        [global::Android.Runtime.Register("EC_IMPLICITLY_CA")]
        public const string EcImplicitlyCa = "ecImplicitlyCa";

        /// <java-name>THREAD_LOCAL_EC_IMPLICITLY_CA</java-name>
        [global::Android.Runtime.Register("THREAD_LOCAL_EC_IMPLICITLY_CA")]
        public const string ThreadLocalEcImplicitlyCa = "threadLocalEcImplicitlyCa";

        /// <summary>Provide an arbitrary piece of configuration information to the provider.</summary>
        /// <remarks>Provide an arbitrary piece of configuration information to the provider.</remarks>
        [global::Android.Runtime.Register("setParameter", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetSetParameter_Ljava_lang_String_Ljava_lang_Object_Handler:Org.Spongycastle.Jce.Interfaces.IConfigurableProviderInvoker, Fido2DroidLibNet")]
        void SetParameter(string p0, Java.Lang.Object p1);
    }

    /// <summary>
    /// An Elliptic Curve key of unknown type (public or private).<br />
    /// A provider can use two possible methods for identifying the type of the key.<br />
    /// If can use the Class and if that fails it can use the instanceOf operator<br />
    /// to determine the type.<br />
    /// </summary>
    /// <remarks>
    /// An Elliptic Curve key of unknown type (public or private).<br />
    /// A provider can use two possible methods for identifying the type of the key.<br />
    /// If can use the Class and if that fails it can use the instanceOf operator<br />
    /// to determine the type.<br />
    /// </remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/ECKey", "", "Org.Spongycastle.Jce.Interfaces.IECKeyInvoker")]
    public partial interface IECKey : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.jce.interfaces']/interface[@name='ECKey']/method[@name='getParameters' and count(parameter)=0]"
        /// <summary>Returns the ECParameterSpec which defines the curve domain that this key uses.<br /></summary>
        /// <remarks>
        /// Returns the ECParameterSpec which defines the curve domain that this key uses.<br />
        /// </remarks>
        Org.Spongycastle.Jce.Spec.ECParameterSpec Parameters
        {
            // Both this and the ElGamal key bind a Java getParameters method, but each uses its
            // own invoker and its own return type in the signature.
            [Android.Runtime.Register("getParameters", "()Lorg/spongycastle/jce/spec/ECParameterSpec;", "GetGetParametersHandler:Org.Spongycastle.Jce.Interfaces.IECKeyInvoker, Fido2DroidLibNet")]
            get;
        }
    }

    /// <summary>Interface for classes capable of changing ECPoint encoding and retrieving the current encoding.</summary>
    /// <remarks>Interface for classes capable of changing ECPoint encoding and retrieving the current encoding.</remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/ECPointEncoder", "", "Org.Spongycastle.Jce.Interfaces.IECPointEncoderInvoker")]
    public partial interface IECPointEncoder : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>Set the desired point format for encoding this point on output.</summary>
        /// <remarks>Set the desired point format for encoding this point on output.</remarks>
        [global::Android.Runtime.Register("setPointFormat", "(Ljava/lang/String;)V", "GetSetPointFormat_Ljava_lang_String_Handler:Org.Spongycastle.Jce.Interfaces.IECPointEncoderInvoker, Fido2DroidLibNet")]
        void SetPointFormat(string p0);
    }

    /// <summary>
    /// A private key for EC - the "s-parameter" value.<br />
    /// </summary>
    /// <remarks>
    /// A private key for EC - the "s-parameter" value.<br />
    /// </remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/ECPrivateKey", "", "Org.Spongycastle.Jce.Interfaces.IECPrivateKeyInvoker")]
    public partial interface IECPrivateKey : Java.Security.IPrivateKey, Java.Security.IKey, Java.IO.ISerializable, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable, IECKey
    {
        /// <summary>
        /// Returns a Java BigInteger, per the signature ()Ljava/math/BigInteger;, not a .NET
        /// BigInteger.
        /// </summary>
        [global::Android.Runtime.Register("getD", "()Ljava/math/BigInteger;", "GetGetDHandler:Org.Spongycastle.Jce.Interfaces.IECPrivateKeyInvoker, Fido2DroidLibNet")]
        Java.Math.BigInteger GetD();
    }

    /// <summary>
    /// An Elliptic Curve Integrated Encryption Scheme key pair.<br />
    /// </summary>
    /// <remarks>
    /// An Elliptic Curve Integrated Encryption Scheme key pair.<br />
    /// </remarks>
    /// <since>1.50</since>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/IESKey", "", "Org.Spongycastle.Jce.Interfaces.IESKeyInvoker")]
    public partial interface IESKey : Java.Security.IKey, Java.IO.ISerializable, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Bound to Java getPrivate; the result is typed as the Java PrivateKey interface.
        /// </summary>
        Java.Security.IPrivateKey Private
        {
            [global::Android.Runtime.Register("getPrivate", "()Ljava/security/PrivateKey;", "GetGetPrivateHandler:Org.Spongycastle.Jce.Interfaces.IESKeyInvoker, Fido2DroidLibNet")]
            get;
        }

        /// <summary>
        /// Bound to Java getPublic; the result is typed as the Java PublicKey interface.
        /// </summary>
        Java.Security.IPublicKey Public
        {
            [global::Android.Runtime.Register("getPublic", "()Ljava/security/PublicKey;", "GetGetPublicHandler:Org.Spongycastle.Jce.Interfaces.IESKeyInvoker, Fido2DroidLibNet")]
            get;
        }
    }

    /// <summary>
    /// Interface content for an Elliptic Curve key where the Parameters can be expressed as El-Gamal parameters.<br />
    /// </summary>
    /// <remarks>
    /// Interface content for an Elliptic Curve key where the Parameters can be expressed as El-Gamal parameters.<br />
    /// </remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/ElGamalKey", "", "Org.Spongycastle.Jce.Interfaces.IElGamalKeyInvoker")]
    public partial interface IElGamalKey : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>Returns the parameters for the &lt;code&gt;El Gamal&lt;/code&gt; key.<br /></summary>
        /// <remarks>
        /// Returns the parameters for the &lt;code&gt;El Gamal&lt;/code&gt; key.<br />
        /// </remarks>
        Org.Spongycastle.Jce.Spec.ElGamalParameterSpec Parameters
        {
            // Same Java method name as the elliptic curve key's getParameters, told apart here by
            // the ElGamalParameterSpec return type and the IElGamalKeyInvoker handler.
            [global::Android.Runtime.Register("getParameters", "()Lorg/spongycastle/jce/spec/ElGamalParameterSpec;", "GetGetParametersHandler:Org.Spongycastle.Jce.Interfaces.IElGamalKeyInvoker, Fido2DroidLibNet")]
            get;
        }
    }

    /// <summary>
    /// Interface for a El Gamal private key.<br />
    /// </summary>
    /// <remarks>
    /// Interface for a El Gamal private key.<br />
    /// </remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/ElGamalPrivateKey", "", "Org.Spongycastle.Jce.Interfaces.IElGamalPrivateKeyInvoker")]
    public partial interface IElGamalPrivateKey : Java.Security.IPrivateKey, Java.Security.IKey, Java.IO.ISerializable, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable, IElGamalKey
    {
        /// <summary>Returns the private value X.<br /></summary>
        /// <remarks>
        /// Returns the private value X.<br />
        /// </remarks>
        [global::Android.Runtime.Register("getX", "()Ljava/math/BigInteger;", "GetGetXHandler:Org.Spongycastle.Jce.Interfaces.IElGamalPrivateKeyInvoker, Fido2DroidLibNet")]
        Java.Math.BigInteger GetX();
    }

    /// <summary>
    /// Interface for a El Gamal public key.<br />
    /// </summary>
    /// <remarks>
    /// Interface for a El Gamal public key.<br />
    /// </remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/ElGamalPublicKey", "", "Org.Spongycastle.Jce.Interfaces.IElGamalPublicKeyInvoker")]
    public partial interface IElGamalPublicKey : Java.Security.IPublicKey, Java.Security.IKey, Java.IO.ISerializable, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable, IElGamalKey
    {
        /// <summary>Returns the public value Y<br /></summary>
        /// <remarks>
        /// Returns the public value Y<br />
        /// </remarks>
        [global::Android.Runtime.Register("getY", "()Ljava/math/BigInteger;", "GetGetYHandler:Org.Spongycastle.Jce.Interfaces.IElGamalPublicKeyInvoker, Fido2DroidLibNet")]
        Java.Math.BigInteger GetY();
    }

    /// <summary>
    /// Interface for a GOST3410 key.<br />
    /// </summary>
    /// <remarks>
    /// Interface for a GOST3410 key.<br />
    /// </remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/GOST3410Key", "", "Org.Spongycastle.Jce.Interfaces.IGOST3410KeyInvoker")]
    public partial interface IGOST3410Key : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The return type is the bound IGOST3410Params interface, matching the signature
        /// ()Lorg/spongycastle/jce/interfaces/GOST3410Params;.
        /// </summary>
        global::Org.Spongycastle.Jce.Interfaces.IGOST3410Params Parameters
        {
            [global::Android.Runtime.Register("getParameters", "()Lorg/spongycastle/jce/interfaces/GOST3410Params;", "GetGetParametersHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410KeyInvoker, Fido2DroidLibNet")]
            get;
        }
    }

    /// <summary>
    /// Parameters for GOST3410 public/private keys.<br />
    /// </summary>
    /// <remarks>
    /// Parameters for GOST3410 public/private keys.<br />
    /// </remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/GOST3410Params", "", "Org.Spongycastle.Jce.Interfaces.IGOST3410ParamsInvoker")]
    public partial interface IGOST3410Params : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>Returns the name of encryption parameter set for generator and public key point.</summary>
        /// <remarks>Returns the name of encryption parameter set for generator and public key point.</remarks>
        string EncryptionParamSetOID
        {
            // The value is a Java string holding an OID name, exposed as a .NET string.
            [global::Android.Runtime.Register("getEncryptionParamSetOID", "()Ljava/lang/String;", "GetGetEncryptionParamSetOIDHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410ParamsInvoker, Fido2DroidLibNet")]
            get;
        }

        /// <summary>
        /// Read-only string taken from Java getDigestParamSetOID.
        /// </summary>
        string DigestParamSetOID
        {
            [global::Android.Runtime.Register("getDigestParamSetOID", "()Ljava/lang/String;", "GetGetDigestParamSetOIDHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410ParamsInvoker, Fido2DroidLibNet")]
            get;
        }

        /// <summary>
        /// Read-only string taken from Java getPublicKeyParamSetOID.
        /// </summary>
        string PublicKeyParamSetOID
        {
            [global::Android.Runtime.Register("getPublicKeyParamSetOID", "()Ljava/lang/String;", "GetGetPublicKeyParamSetOIDHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410ParamsInvoker, Fido2DroidLibNet")]
            get;
        }

        /// <summary>
        /// Returns the spec object itself, unlike the three OID properties above, which return
        /// strings.
        /// </summary>
        global::Org.Spongycastle.Jce.Spec.GOST3410PublicKeyParameterSetSpec PublicKeyParameters
        {
            [global::Android.Runtime.Register("getPublicKeyParameters", "()Lorg/spongycastle/jce/spec/GOST3410PublicKeyParameterSetSpec;", "GetGetPublicKeyParametersHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410ParamsInvoker, Fido2DroidLibNet")]
            get;
        }
    }

    /// <summary>
    /// A private key for GOST3410.<br />
    /// </summary>
    /// <remarks>
    /// A private key for GOST3410.<br />
    /// </remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/GOST3410PrivateKey", "", "Org.Spongycastle.Jce.Interfaces.IGOST3410PrivateKeyInvoker")]
    public partial interface IGOST3410PrivateKey : Java.Security.IPrivateKey, Java.Security.IKey, Java.IO.ISerializable, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable, IGOST3410Key
    {
        /// <summary>
        /// Returns a Java BigInteger; the handler is the GOST3410 private key invoker, not the
        /// ElGamal one with the same method name.
        /// </summary>
        [global::Android.Runtime.Register("getX", "()Ljava/math/BigInteger;", "GetGetXHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410PrivateKeyInvoker, Fido2DroidLibNet")]
        global::Java.Math.BigInteger GetX();
    }

    /// <summary>
    /// A public key for GOST3410.<br />
    /// </summary>
    /// <remarks>
    /// A public key for GOST3410.<br />
    /// </remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/GOST3410PublicKey", "", "Org.Spongycastle.Jce.Interfaces.IGOST3410PublicKeyInvoker")]
    public partial interface IGOST3410PublicKey : Java.Security.IPublicKey, Java.Security.IKey, Java.IO.ISerializable, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable, IGOST3410Key
    {
        /// <summary>
        /// Returns a Java BigInteger through the GOST3410 public key invoker.
        /// </summary>
        [global::Android.Runtime.Register("getY", "()Ljava/math/BigInteger;", "GetGetYHandler:Org.Spongycastle.Jce.Interfaces.IGOST3410PublicKeyInvoker, Fido2DroidLibNet")]
        global::Java.Math.BigInteger GetY();
    }

    /// <summary>An interface for a private key to be used in a MQV key agreement.</summary>
    /// <remarks>An interface for a private key to be used in a MQV key agreement.</remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/MQVPrivateKey", "", "Org.Spongycastle.Jce.Interfaces.IMQVPrivateKeyInvoker")]
    public partial interface IMQVPrivateKey : Java.Security.IPrivateKey, Java.Security.IKey, Java.IO.ISerializable, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Each of the three MQV private key properties binds its own Java getter; all are
        /// read-only.
        /// </summary>
        Java.Security.IPrivateKey EphemeralPrivateKey
        {
            [global::Android.Runtime.Register("getEphemeralPrivateKey", "()Ljava/security/PrivateKey;", "GetGetEphemeralPrivateKeyHandler:Org.Spongycastle.Jce.Interfaces.IMQVPrivateKeyInvoker, Fido2DroidLibNet")]
            get;
        }

        /// <summary>
        /// Typed as a Java PublicKey even though it sits on a private key interface, per the
        /// signature ()Ljava/security/PublicKey;.
        /// </summary>
        Java.Security.IPublicKey EphemeralPublicKey
        {
            [global::Android.Runtime.Register("getEphemeralPublicKey", "()Ljava/security/PublicKey;", "GetGetEphemeralPublicKeyHandler:Org.Spongycastle.Jce.Interfaces.IMQVPrivateKeyInvoker, Fido2DroidLibNet")]
            get;
        }

        /// <summary>
        /// Bound to Java getStaticPrivateKey and typed as the Java PrivateKey interface.
        /// </summary>
        Java.Security.IPrivateKey StaticPrivateKey
        {
            [global::Android.Runtime.Register("getStaticPrivateKey", "()Ljava/security/PrivateKey;", "GetGetStaticPrivateKeyHandler:Org.Spongycastle.Jce.Interfaces.IMQVPrivateKeyInvoker, Fido2DroidLibNet")]
            get;
        }
    }

    /// <summary>An interface for a public key to be used in an MQV key agreement.</summary>
    /// <remarks>An interface for a public key to be used in an MQV key agreement.</remarks>
    [Android.Runtime.Register("org/spongycastle/jce/interfaces/MQVPublicKey", "", "Org.Spongycastle.Jce.Interfaces.IMQVPublicKeyInvoker")]
    public partial interface IMQVPublicKey : Java.Security.IPublicKey, Java.Security.IKey, Java.IO.ISerializable, Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Bound to Java getEphemeralKey and typed as the Java PublicKey interface.
        /// </summary>
        Java.Security.IPublicKey EphemeralKey
        {
            [global::Android.Runtime.Register("getEphemeralKey", "()Ljava/security/PublicKey;", "GetGetEphemeralKeyHandler:Org.Spongycastle.Jce.Interfaces.IMQVPublicKeyInvoker, Fido2DroidLibNet")]
            get;
        }

        /// <summary>
        /// Bound to Java getStaticKey and typed as the Java PublicKey interface.
        /// </summary>
        Java.Security.IPublicKey StaticKey
        {
            [global::Android.Runtime.Register("getStaticKey", "()Ljava/security/PublicKey;", "GetGetStaticKeyHandler:Org.Spongycastle.Jce.Interfaces.IMQVPublicKeyInvoker, Fido2DroidLibNet")]
            get;
        }
    }
}
