using System;
using Android.Runtime;
using Java.Interop;
using Java.Security;

namespace Org.Spongycastle.Crypto.Paddings
{
    /// <summary>A padding scheme to be used for plaintext for symmetric key block ciphers.</summary>
    /// <remarks>
    /// A padding scheme to be used for plaintext for symmetric key block ciphers.
    /// <p>
    /// Each of the ciphers consumes a set number of bytes at a time (the blocksize for the cipher) if
    /// the data to be encrypted is not a multiple of the blocksize a padding scheme is need to extend the
    /// plaintext so that it is a multiple of the block size.
    /// </p>
    /// <p>
    /// Some padding mechanisms are reversible without reference to the data that has been padded, others
    /// are not so a source of the extend needs to be indicated.
    /// </p>
    /// </remarks>
    [Register("org/spongycastle/crypto/paddings/BlockCipherPadding", "", "Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker")]
    public partial interface IBlockCipherPadding : IJavaObject, System.IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Read-only from .NET; the value comes from the Java getter getPaddingName.
        /// </summary>
        string PaddingName
        {
            [global::Android.Runtime.Register("getPaddingName", "()Ljava/lang/String;", "GetGetPaddingNameHandler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, Fido2DroidLibNet")]
            get;
        }

        [global::Android.Runtime.Register("addPadding", "([BI)I", "GetAddPadding_arrayBIHandler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, Fido2DroidLibNet")]
        int AddPadding(byte[] p0, int p1);

        /// <summary>
        /// Takes a Java SecureRandom, not a .NET random source, because the binding passes the
        /// object straight to the Java method.
        /// </summary>
        [global::Android.Runtime.Register("init", "(Ljava/security/SecureRandom;)V", "GetInit_Ljava_security_SecureRandom_Handler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, Fido2DroidLibNet")]
        void Init(SecureRandom p0);

        [global::Android.Runtime.Register("padCount", "([B)I", "GetPadCount_arrayBHandler:Org.Spongycastle.Crypto.Paddings.IBlockCipherPaddingInvoker, Fido2DroidLibNet")]
        int PadCount(byte[] p0);
    }
}
