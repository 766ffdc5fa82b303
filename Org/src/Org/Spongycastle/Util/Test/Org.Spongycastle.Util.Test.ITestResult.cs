using Android.Runtime;

namespace Org.Spongycastle.Util.Test
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.util.test']/interface[@name='TestResult']"
	[Register ("org/spongycastle/util/test/TestResult", "", "Org.Spongycastle.Util.Test.ITestResultInvoker")]
	public interface ITestResult : IJavaObject
	{

		/// <summary>
		/// Nullable because the Java getter may return null, as when no exception was recorded;
		/// callers must check before use.
		/// </summary>
		Java.Lang.Throwable? Exception {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.util.test']/interface[@name='TestResult']/method[@name='getException' and count(parameter)=0]"
			[Register ("getException", "()Ljava/lang/Throwable;", "GetGetExceptionHandler:Org.Spongycastle.Util.Test.ITestResultInvoker, Fido2DroidLibNet")] get;
		}

		/// <summary>
		/// The JNI signature "()Z" is a Java boolean, so this maps to a non-nullable bool; renaming
		/// the Java method in the Register attribute would break the binding.
		/// </summary>
		bool IsSuccessful {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.util.test']/interface[@name='TestResult']/method[@name='isSuccessful' and count(parameter)=0]"
			[Register ("isSuccessful", "()Z", "GetIsSuccessfulHandler:Org.Spongycastle.Util.Test.ITestResultInvoker, Fido2DroidLibNet")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.util.test']/interface[@name='TestResult']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler:Org.Spongycastle.Util.Test.ITestResultInvoker, Fido2DroidLibNet")]
		string? ToString ();
	}
}
