namespace Org.Jmrtd.Lds {
	
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.jmrtd.lds']/interface[@name='MRZFieldTransformer']"
	[global::Android.Runtime.Register ("org/jmrtd/lds/MRZFieldTransformer", "", "Org.Jmrtd.Lds.IMRZFieldTransformerInvoker")]
	public interface IMRZFieldTransformer : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/interface[@name='MRZFieldTransformer']/method[@name='transliterate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("transliterate", "(Ljava/lang/String;)Ljava/lang/String;", "GetTransliterate_Ljava_lang_String_Handler:Org.Jmrtd.Lds.IMRZFieldTransformerInvoker, JMRTDBinding")]
		string? Transliterate (string? p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/interface[@name='MRZFieldTransformer']/method[@name='truncateNames' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("truncateNames", "(Ljava/lang/String;Ljava/lang/String;I)[Ljava/lang/String;", "GetTruncateNames_Ljava_lang_String_Ljava_lang_String_IHandler:Org.Jmrtd.Lds.IMRZFieldTransformerInvoker, JMRTDBinding")]
		string?[]? TruncateNames (string? p0, string? p1, int p2);
		
	}
}
