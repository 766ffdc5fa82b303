using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Jmrtd {
	//
	// This interface contains JNI marshaling methods that need to be
	// executed on JNI's MonoPInvokeCallbackAttribute-adorned methods.
	// See:
	//   * https://xamarin.github.io/xamarin-android/troubleshooting/troubleshooting.html#periodic-table-reminder
	//   * https://devblogs.microsoft.com/xamarin/improving-net-android-jni-interactions-performance-reliability/
	//   * https://devblogs.microsoft.com/dotnet/improvements-in-net-7-preview-6-for-android-ios-mac-catalyst/#addressing-the-jni-gc-bridge-woes-for-android
	//

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.jmrtd']/interface[@name='BACKeySpec']"
	[Register ("org/jmrtd/BACKeySpec", "", "Org.Jmrtd.IBACKeySpecInvoker")]
	public interface IBACKeySpec : global::Java.IO.ISerializable, global::Java.Security.Spec.IKeySpec
	{
		/// <summary>
		/// The three strings are the document details for basic access keys and are typed nullable.
		/// Each handler is named by string together with its invoker type and assembly, so renaming
		/// IBACKeySpecInvoker or the assembly fails at run time, not at build.
		/// </summary>
		string? DateOfBirth {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd']/interface[@name='BACKeySpec']/method[@name='getDateOfBirth' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDateOfBirth", "()Ljava/lang/String;", "GetGetDateOfBirthHandler:Org.Jmrtd.IBACKeySpecInvoker, JMRTDBinding")]
			get;
		}

		string? DateOfExpiry {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd']/interface[@name='BACKeySpec']/method[@name='getDateOfExpiry' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDateOfExpiry", "()Ljava/lang/String;", "GetGetDateOfExpiryHandler:Org.Jmrtd.IBACKeySpecInvoker, JMRTDBinding")]
			get;
		}

		string? DocumentNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd']/interface[@name='BACKeySpec']/method[@name='getDocumentNumber' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDocumentNumber", "()Ljava/lang/String;", "GetGetDocumentNumberHandler:Org.Jmrtd.IBACKeySpecInvoker, JMRTDBinding")]
			get;
		}

	}
}
