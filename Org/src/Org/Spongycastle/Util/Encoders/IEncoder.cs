/*
 * Makes the Java interface org/spongycastle/util/encoders/Encoder callable over JNI, with two
 * Decode overloads and one Encode. Each Java OutputStream parameter appears here as a
 * System.IO.Stream.
 */
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Util.Encoders
{
    /// <summary>Encode and decode byte arrays (typically from binary to 7-bit ASCII encodings).</summary>
    /// <remarks>Encode and decode byte arrays (typically from binary to 7-bit ASCII encodings).</remarks>
    [Register("org/spongycastle/util/encoders/Encoder", "", "Org.Spongycastle.Util.Encoders.IEncoderInvoker")]
    public partial interface IEncoder : IJavaObject, System.IDisposable, IJavaPeerable
    {
        [global::Android.Runtime.Register("decode", "([BIILjava/io/OutputStream;)I", "GetDecode_arrayBIILjava_io_OutputStream_Handler:Org.Spongycastle.Util.Encoders.IEncoderInvoker, Fido2DroidLibNet")]
        int Decode(byte[] p0, int p1, int p2, Stream p3);

        /// <summary>
        /// This overload takes its input as one Java String instead of a byte array with two ints,
        /// and still writes to the stream and returns an int.
        /// </summary>
        [global::Android.Runtime.Register("decode", "(Ljava/lang/String;Ljava/io/OutputStream;)I", "GetDecode_Ljava_lang_String_Ljava_io_OutputStream_Handler:Org.Spongycastle.Util.Encoders.IEncoderInvoker, Fido2DroidLibNet")]
        int Decode(string p0, Stream p1);

        [global::Android.Runtime.Register("encode", "([BIILjava/io/OutputStream;)I", "GetEncode_arrayBIILjava_io_OutputStream_Handler:Org.Spongycastle.Util.Encoders.IEncoderInvoker, Fido2DroidLibNet")]
        int Encode(byte[] p0, int p1, int p2, Stream p3);
    }
}
