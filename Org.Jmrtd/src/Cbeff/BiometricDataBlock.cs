using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Jmrtd.Cbeff {
	//
	// This interface contains JNI marshaling methods that need to be
	// executed on JNI's MonoPInvokeCallbackAttribute-adorned methods.
	// See:
	//   * https://xamarin.github.io/xamarin-android/troubleshooting/troubleshooting.html#periodic-table-reminder
	//   * https://devblogs.microsoft.com/xamarin/improving-net-android-jni-interactions-performance-reliability/
	//   * https://devblogs.microsoft.com/dotnet/improvements-in-net-7-preview-6-for-android-ios-mac-catalyst/#addressing-the-jni-gc-bridge-woes-for-android
	//

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='BiometricDataBlock']"
	[Register ("org/jmrtd/cbeff/BiometricDataBlock", "", "Org.Jmrtd.Cbeff.IBiometricDataBlockInvoker")]
	public interface IBiometricDataBlock : global::Java.IO.ISerializable
	{
		/// <summary>
		/// The block's header. The handler and invoker named in the attribute string are looked up
		/// by name at run time, so renaming either breaks only when the call is made.
		/// </summary>
		global::Org.Jmrtd.Cbeff.StandardBiometricHeader? StandardBiometricHeader {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='BiometricDataBlock']/method[@name='getStandardBiometricHeader' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStandardBiometricHeader", "()Lorg/jmrtd/cbeff/StandardBiometricHeader;", "GetGetStandardBiometricHeaderHandler:Org.Jmrtd.Cbeff.IBiometricDataBlockInvoker, JMRTDBinding")]
			get;
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='BiometricDataBlockDecoder']"
	[Register ("org/jmrtd/cbeff/BiometricDataBlockDecoder", "", "Org.Jmrtd.Cbeff.IBiometricDataBlockDecoderInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string[] {"B extends org.jmrtd.cbeff.BiometricDataBlock"})]
	public interface IBiometricDataBlockDecoder : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='BiometricDataBlockDecoder']/method[@name='decode' and count(parameter)=4 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='org.jmrtd.cbeff.StandardBiometricHeader'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("decode", "(Ljava/io/InputStream;Lorg/jmrtd/cbeff/StandardBiometricHeader;II)Lorg/jmrtd/cbeff/BiometricDataBlock;", "GetDecode_Ljava_io_InputStream_Lorg_jmrtd_cbeff_StandardBiometricHeader_IIHandler:Org.Jmrtd.Cbeff.IBiometricDataBlockDecoderInvoker, JMRTDBinding")]
		global::Java.Lang.Object? Decode (global::System.IO.Stream? p0, global::Org.Jmrtd.Cbeff.StandardBiometricHeader? p1, int p2, int p3);

	}
}
