using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator
{
    /// <summary>
    /// A general raw signature verifier.<br />
    /// </summary>
    /// <remarks>
    /// A general raw signature verifier.<br />
    /// </remarks>
    [Register("org/spongycastle/operator/RawContentVerifier", "", "Org.Spongycastle.Operator.IRawContentVerifierInvoker")]
    public partial interface IRawContentVerifier : IJavaObject, System.IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Signature ([B[B)Z takes two byte arrays and returns a boolean; the order of the two
        /// arrays must match the Java method.
        /// </summary>
        [global::Android.Runtime.Register("verify", "([B[B)Z", "GetVerify_arrayBarrayBHandler:Org.Spongycastle.Operator.IRawContentVerifierInvoker, Fido2DroidLibNet")]
        bool Verify(byte[] p0, byte[] p1);
    }
}
