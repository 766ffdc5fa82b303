using Android.Runtime;

namespace Org.Spongycastle.Util.IO.Pem
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.util.io.pem']/interface[@name='PemObjectGenerator']"
	[Register ("org/spongycastle/util/io/pem/PemObjectGenerator", "", "Org.Spongycastle.Util.IO.Pem.IPemObjectGeneratorInvoker")]
	public interface IPemObjectGenerator : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.util.io.pem']/interface[@name='PemObjectGenerator']/method[@name='generate' and count(parameter)=0]"
		[Register ("generate", "()Lorg/spongycastle/util/io/pem/PemObject;", "GetGenerateHandler:Org.Spongycastle.Util.IO.Pem.IPemObjectGeneratorInvoker, Fido2DroidLibNet")]
		Org.Spongycastle.Util.IO.Pem.PemObject? Generate ();
	}
}
