/*
 * Lets .NET code call Java implementations of two interfaces from
 * org/spongycastle/crypto/modes/gcm over JNI. Each interface pairs an Init that takes a byte array
 * with one working method. Each member's Register attribute gives the Java method name, its JNI
 * signature and the handler in the matching Invoker type.
 */
namespace Org.Spongycastle.Crypto.Modes.Gcm
{
    /// <summary>
    /// Interface for exponentiating and initialising of the exponentiator.</summary>
    /// <remarks>
    /// Interface for exponentiating and initialising of the exponentiator.
    /// </remarks>
    /// <since>1.50</since>
    [Android.Runtime.Register("org/spongycastle/crypto/modes/gcm/GCMExponentiator", "", "Org.Spongycastle.Crypto.Modes.Gcm.IGCMExponentiatorInvoker")]
    public partial interface IGCMExponentiator : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The signature (J[B)V means a Java long, then a byte array, and no return value.
        /// </summary>
        [global::Android.Runtime.Register("exponentiateX", "(J[B)V", "GetExponentiateX_JarrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMExponentiatorInvoker, Fido2DroidLibNet")]

        void ExponentiateX(long p0, byte[] p1);

        [global::Android.Runtime.Register("init", "([B)V", "GetInit_arrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMExponentiatorInvoker, Fido2DroidLibNet")]

        void Init(byte[] p0);
    }

    [Android.Runtime.Register("org/spongycastle/crypto/modes/gcm/GCMMultiplier", "", "Org.Spongycastle.Crypto.Modes.Gcm.IGCMMultiplierInvoker")]
    public partial interface IGCMMultiplier : Android.Runtime.IJavaObject, System.IDisposable, Java.Interop.IJavaPeerable
    {
        [global::Android.Runtime.Register("init", "([B)V", "GetInit_arrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMMultiplierInvoker, Fido2DroidLibNet")]

        void Init(byte[] p0);

        /// <summary>
        /// The signature ([B)V means one byte array in and nothing returned, so any output has to
        /// land in that array or in the object's state.
        /// </summary>
        [global::Android.Runtime.Register("multiplyH", "([B)V", "GetMultiplyH_arrayBHandler:Org.Spongycastle.Crypto.Modes.Gcm.IGCMMultiplierInvoker, Fido2DroidLibNet")]

        void MultiplyH(byte[] p0);
    }
}
