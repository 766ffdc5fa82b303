using Android.Runtime;

namespace Org.Spongycastle.Util.Test
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.util.test']/interface[@name='Test']"
	[Register ("org/spongycastle/util/test/Test", "", "Org.Spongycastle.Util.Test.ITestInvoker")]
	public interface ITest : IJavaObject
	{

		/// <summary>
		/// Only a getter is declared because the Java interface has getName alone, so the binding
		/// maps it to a read-only property; the "()Ljava/lang/String;" signature must match the
		/// Java method exactly or the call fails to resolve at runtime.
		/// </summary>
		string? Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.util.test']/interface[@name='Test']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Org.Spongycastle.Util.Test.ITestInvoker, Fido2DroidLibNet")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.util.test']/interface[@name='Test']/method[@name='perform' and count(parameter)=0]"
		[Register ("perform", "()Lorg/spongycastle/util/test/TestResult;", "GetPerformHandler:Org.Spongycastle.Util.Test.ITestInvoker, Fido2DroidLibNet")]
		Org.Spongycastle.Util.Test.ITestResult? Perform ();
	}
}
