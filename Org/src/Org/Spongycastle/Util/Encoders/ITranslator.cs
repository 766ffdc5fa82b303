/*
 * Wraps the Java interface org/spongycastle/util/encoders/Translator. It has two read-only
 * block-size properties and Encode and Decode methods that go from one array to another, all
 * reached over JNI through ITranslatorInvoker handlers.
 */
using Android.Runtime;
using Java.Interop;
using Java.IO;

namespace Org.Spongycastle.Util.Encoders
{
    /// <summary>Interface to provide translation to/from text encodings.</summary>
    /// <remarks>Interface to provide translation to/from text encodings.</remarks>
    [Register("org/spongycastle/util/encoders/Translator", "", "Org.Spongycastle.Util.Encoders.ITranslatorInvoker")]
    public partial interface ITranslator : IJavaObject, System.IDisposable, IJavaPeerable
    {
        int DecodedBlockSize
        {
            [global::Android.Runtime.Register("getDecodedBlockSize", "()I", "GetGetDecodedBlockSizeHandler:Org.Spongycastle.Util.Encoders.ITranslatorInvoker, Fido2DroidLibNet")]
            get;
        }

        int EncodedBlockSize
        {
            [global::Android.Runtime.Register("getEncodedBlockSize", "()I", "GetGetEncodedBlockSizeHandler:Org.Spongycastle.Util.Encoders.ITranslatorInvoker, Fido2DroidLibNet")]
            get;
        }

        [global::Android.Runtime.Register("decode", "([BII[BI)I", "GetDecode_arrayBIIarrayBIHandler:Org.Spongycastle.Util.Encoders.ITranslatorInvoker, Fido2DroidLibNet")]
        int Decode(byte[] p0, int p1, int p2, byte[] p3, int p4);

        /// <summary>
        /// The parameters have the same shape as Decode; only the Java method name encode differs.
        /// </summary>
        [global::Android.Runtime.Register("encode", "([BII[BI)I", "GetEncode_arrayBIIarrayBIHandler:Org.Spongycastle.Util.Encoders.ITranslatorInvoker, Fido2DroidLibNet")]
        int Encode(byte[] p0, int p1, int p2, byte[] p3, int p4);
    }
}
