using Android.Runtime;

namespace Org.Spongycastle.X509.Util
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.spongycastle.x509.util']/interface[@name='StreamParser']"
	[Register ("org/spongycastle/x509/util/StreamParser", "", "Org.Spongycastle.X509.Util.IStreamParserInvoker")]
	public interface IStreamParser : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.x509.util']/interface[@name='StreamParser']/method[@name='read' and count(parameter)=0]"
		[Register ("read", "()Ljava/lang/Object;", "GetReadHandler:Org.Spongycastle.X509.Util.IStreamParserInvoker, Fido2DroidLibNet")]
		Java.Lang.Object? Read ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.x509.util']/interface[@name='StreamParser']/method[@name='readAll' and count(parameter)=0]"
		[Register ("readAll", "()Ljava/util/Collection;", "GetReadAllHandler:Org.Spongycastle.X509.Util.IStreamParserInvoker, Fido2DroidLibNet")]
		System.Collections.ICollection? ReadAll ();
	}
}
