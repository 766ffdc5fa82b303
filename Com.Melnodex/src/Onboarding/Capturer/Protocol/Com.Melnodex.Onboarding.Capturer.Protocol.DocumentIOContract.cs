/*
 * Holds three string keys on an abstract Java-backed type whose only constructor is internal, so
 * code outside this assembly can neither create nor subclass it and uses it just to carry the
 * values. Because the keys are C# const strings, each caller copies the literal into its own
 * assembly when it is compiled and never touches the Java class at run time to read one.
 */
namespace Com.Melnodex.Onboarding.Capturer.Protocol {

	/// <summary>
	/// <para>Contract interface of the document card IO capturer</para>
	/// </summary>
	/// <java-name>com/melnodex/onboarding/capturer/protocol/DocumentIOContract</java-name>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/protocol/DocumentIOContract", DoNotGenerateAcw=true)]
	[global::System.ObsoleteAttribute ("Use the 'Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract' type. This class will be removed in a future release.")]
	public abstract class DocumentIOContract : global::Java.Lang.Object {

		/// <summary>
		/// <para>Document type key extra</para>
		/// </summary>
		/// <java-name>DOC_CAPTURE_OBJECT</java-name>
		[global::Android.Runtime.Register ("DOC_CAPTURE_OBJECT")]
		[global::System.ObsoleteAttribute ("Use 'Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.DocCaptureObject'. This class will be removed in a future release.")]
		public const string DocCaptureObject = (string) "doc_capture_object";

		/// <summary>
		/// <para>Document check key extra</para>
		/// </summary>
		/// <java-name>HAS_DOCUMENT_CHECK_EXTRA</java-name>
		[global::Android.Runtime.Register ("HAS_DOCUMENT_CHECK_EXTRA")]
		[global::System.ObsoleteAttribute ("Use 'Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.HasDocumentCheckExtra'. This class will be removed in a future release.")]
		public const string HasDocumentCheckExtra = (string) "has_document_check_extra";

		/// <summary>
		/// <para>String key for extra is preview document.</para>
		/// </summary>
		/// <java-name>IS_PREVIEW_DOCUMENT</java-name>
		[global::Android.Runtime.Register ("IS_PREVIEW_DOCUMENT")]
		[global::System.ObsoleteAttribute ("Use 'Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IsPreviewDocument'. This class will be removed in a future release.")]
		public const string IsPreviewDocument = (string) "is_preview_document";

		/// <summary>
		/// Internal and parameterless, so no instance is made outside this assembly; the constants
		/// are used without an object.
		/// </summary>
		internal DocumentIOContract () {}
	}
}
