/*
 * Declares .NET interfaces that let managed code call Java interfaces through the Android runtime:
 * a key store provider addressed by string arguments, a continuation run on a Task, a padder for
 * byte data, and groups of object-identifier string constants. Each method's Register attribute
 * ties it to a Java method name and JNI signature, and names a handler on the matching Invoker
 * type in the Fido2DroidLibNet assembly that forwards the call across JNI. Nothing here keeps
 * state of its own; every call reaches the Java object behind the interface.
 */
namespace ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter
{
    [global::Android.Runtime.Register("es/ralbemex/fidotoandroidlibrary/keystore/adapter/KeyStoreProvider", "", "ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.IKeyStoreProviderInvoker")]
    public partial interface IKeyStoreProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// The signature (Ljava/lang/String;)Z means one Java String goes in and a Java boolean
        /// comes back as bool. A null p0 is allowed by the annotation and is passed to the Java
        /// method as is.
        /// </summary>
        [global::Android.Runtime.Register("containsKey", "(Ljava/lang/String;)Z", "GetContainsKey_Ljava_lang_String_Handler:ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.IKeyStoreProviderInvoker, Fido2DroidLibNet")]
        bool ContainsKey (string? p0);

        /// <summary>
        /// Same JNI shape as ContainsKey: a String argument and a boolean result, here from the
        /// Java deleteKey method.
        /// </summary>
        [global::Android.Runtime.Register("deleteKey", "(Ljava/lang/String;)Z", "GetDeleteKey_Ljava_lang_String_Handler:ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.IKeyStoreProviderInvoker, Fido2DroidLibNet")]
        bool DeleteKey (string? p0);

        /// <summary>
        /// Returns the Java KeyPair object wrapped as Java.Security.KeyPair, or null when the Java
        /// method returns null.
        /// </summary>
        [global::Android.Runtime.Register("generateKeyPair", "(Ljava/lang/String;)Ljava/security/KeyPair;", "GetGenerateKeyPair_Ljava_lang_String_Handler:ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.IKeyStoreProviderInvoker, Fido2DroidLibNet")]
        global::Java.Security.KeyPair? GenerateKeyPair (string? p0);

        /// <summary>
        /// The Java return type PrivateKey is an interface, so the wrapper is the interface
        /// IPrivateKey rather than a class.
        /// </summary>
        [global::Android.Runtime.Register("getPrivateKey", "(Ljava/lang/String;)Ljava/security/PrivateKey;", "GetGetPrivateKey_Ljava_lang_String_Handler:ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.IKeyStoreProviderInvoker, Fido2DroidLibNet")]
        global::Java.Security.IPrivateKey? GetPrivateKey (string? p0);

        /// <summary>
        /// Mirrors GetPrivateKey for the public half, returning the Java PublicKey interface as
        /// IPublicKey.
        /// </summary>
        [global::Android.Runtime.Register("getPublicKey", "(Ljava/lang/String;)Ljava/security/PublicKey;", "GetGetPublicKey_Ljava_lang_String_Handler:ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.IKeyStoreProviderInvoker, Fido2DroidLibNet")]
        global::Java.Security.IPublicKey? GetPublicKey (string? p0);

        /// <summary>
        /// The signature (Ljava/lang/String;[B)[B takes a String and a byte array and returns a
        /// byte array; managed byte[] values are marshaled to and from Java byte[] on each call.
        /// </summary>
        [global::Android.Runtime.Register("sign", "(Ljava/lang/String;[B)[B", "GetSign_Ljava_lang_String_arrayBHandler:ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.IKeyStoreProviderInvoker, Fido2DroidLibNet")]
        byte[]? Sign (string? p0, byte[]? p1);

    }
}
namespace ES.Ralbemex.Fidotoandroidlibrary.Util
{
    [global::Android.Runtime.Register("es/ralbemex/fidotoandroidlibrary/Util/Continuation", "", "ES.Ralbemex.Fidotoandroidlibrary.Util.IContinuationInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"TTaskResult","TContinuationResult"})]
    public partial interface IContinuation : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {

        // JavaTypeParameters records the Java generic parameters TTaskResult and
        // TContinuationResult, which do not appear in this .NET signature. As a result the Task
        // argument is untyped and the result comes back as Java.Lang.Object, so a caller that
        // needs the concrete type has to convert it.
        [global::Android.Runtime.Register("then", "(Les/ralbemex/fidotoandroidlibrary/Util/Task;)Ljava/lang/Object;", "GetThen_Les_ralbemex_fidotoandroidlibrary_Util_Task_Handler:ES.Ralbemex.Fidotoandroidlibrary.Util.IContinuationInvoker, Fido2DroidLibNet")]
        global::Java.Lang.Object? Then (global::ES.Ralbemex.Fidotoandroidlibrary.Util.Task? p0);

    }
}
namespace Org.Spongycastle.Asn1.Cryptopro
{
    [global::Android.Runtime.Register("org/spongycastle/asn1/cryptopro/CryptoProObjectIdentifiers", "", "Org.Spongycastle.Asn1.Cryptopro.ICryptoProObjectIdentifiersInvoker")]
    public partial interface ICryptoProObjectIdentifiers : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.cryptopro']/class[@name='CryptoProObjectIdentifiers']/field[@name='GOST_id']"
        [global::Android.Runtime.Register("GOST_id")]
        public const string GOSTId = (string) "1.2.643.2.2";
    }
}
namespace Org.Spongycastle.Asn1.Ocsp
{
    [global::Android.Runtime.Register("org/spongycastle/asn1/ocsp/OCSPObjectIdentifiers", "", "Org.Spongycastle.Asn1.Ocsp.IOCSPObjectIdentifiersInvoker")]
    public partial interface IOCSPObjectIdentifiers : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.ocsp']/class[@name='OCSPObjectIdentifiers']/field[@name='pkix_ocsp']"
        [global::Android.Runtime.Register("pkix_ocsp")]
        public const string PkixOcsp = (string) "1.3.6.1.5.5.7.48.1";
    }
}
namespace Org.Spongycastle.Asn1.Pkcs
{
    [global::Android.Runtime.Register("org/spongycastle/asn1/pkcs/PKCSObjectIdentifiers", "", "Org.Spongycastle.Asn1.Pkcs.IPKCSObjectIdentifiersInvoker")]
    public partial interface IPKCSObjectIdentifiers : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.pkcs']/class[@name='PKCSObjectIdentifiers']/field[@name='id_spq']"
        [global::Android.Runtime.Register("id_spq")]
        public const string IdSpq = (string) "1.2.840.113549.1.9.16.5";
        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.pkcs']/class[@name='PKCSObjectIdentifiers']/field[@name='pkcs_7']"
        [global::Android.Runtime.Register("pkcs_7")]
        public const string Pkcs7 = (string) "1.2.840.113549.1.7";
    }
}
namespace Org.Spongycastle.Asn1.X509
{
    [global::Android.Runtime.Register("org/spongycastle/asn1/x509/X509ObjectIdentifiers", "", "Org.Spongycastle.Asn1.X509.IX509ObjectIdentifiersInvoker")]
    public partial interface IX509ObjectIdentifiers : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='org.spongycastle.asn1.x509']/class[@name='X509ObjectIdentifiers']/field[@name='id']"
        [global::Android.Runtime.Register("id")]
        public const string Id = (string) "2.5.4";
    }
}
namespace Org.Spongycastle.Cert.Crmf
{
    [global::Android.Runtime.Register("org/spongycastle/cert/crmf/EncryptedValuePadder", "", "Org.Spongycastle.Cert.Crmf.IEncryptedValuePadderInvoker")]
    public partial interface IEncryptedValuePadder : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// The signature ([B)[B takes one byte array and returns one byte array, marshaled between
        /// managed and Java arrays on each call.
        /// </summary>
        [global::Android.Runtime.Register("getPaddedData", "([B)[B", "GetGetPaddedData_arrayBHandler:Org.Spongycastle.Cert.Crmf.IEncryptedValuePadderInvoker, Fido2DroidLibNet")]
        byte[]? GetPaddedData (byte[]? p0);

        /// <summary>
        /// Same byte-array in, byte-array out shape as GetPaddedData, bound to the Java
        /// getUnpaddedData method.
        /// </summary>
        [global::Android.Runtime.Register("getUnpaddedData", "([B)[B", "GetGetUnpaddedData_arrayBHandler:Org.Spongycastle.Cert.Crmf.IEncryptedValuePadderInvoker, Fido2DroidLibNet")]
        byte[]? GetUnpaddedData (byte[]? p0);

    }
}
