using Android.Runtime;

namespace Org.Spongycastle.Util.IO.Pem
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.util.io.pem']/interface[@name='PemObjectParser']"
	[Register ("org/spongycastle/util/io/pem/PemObjectParser", "", "Org.Spongycastle.Util.IO.Pem.IPemObjectParserInvoker")]
	public interface IPemObjectParser : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.util.io.pem']/interface[@name='PemObjectParser']/method[@name='parseObject' and count(parameter)=1 and parameter[1][@type='org.spongycastle.util.io.pem.PemObject']]"
		[Register ("parseObject", "(Lorg/spongycastle/util/io/pem/PemObject;)Ljava/lang/Object;", "GetParseObject_Lorg_spongycastle_util_io_pem_PemObject_Handler:Org.Spongycastle.Util.IO.Pem.IPemObjectParserInvoker, Fido2DroidLibNet")]
		Java.Lang.Object? ParseObject (Org.Spongycastle.Util.IO.Pem.PemObject? p0);
	}
}
