/*
 * Exposes integer constants whose Register attributes tie each one, by name, to a static field of
 * a Java class. No values are computed; each constant is a literal. Because they are C# const
 * fields, every caller copies the value into its own assembly when it is compiled, so changing a
 * value here has no effect on callers already built until they are rebuilt. The Obsolete messages
 * send callers to same-named members on IFileFormatBoxes. Several constants share a value:
 * CsbApprox, CsbPrec and ImbIpr are all 0, and CsbMeth and IMBUnkC are both 1, so these cannot be
 * told apart by value alone.
 */
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/fileformat/FileFormatBoxes", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes' type. This class will be removed in a future release.")]
	public abstract class FileFormatBoxes : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='BITS_PER_COMPONENT_BOX']"
		[Register ("BITS_PER_COMPONENT_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.BitsPerComponentBox'. This class will be removed in a future release.")]
		public const int BitsPerComponentBox = (int) 1651532643;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='CAPTURE_RESOLUTION_BOX']"
		[Register ("CAPTURE_RESOLUTION_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.CaptureResolutionBox'. This class will be removed in a future release.")]
		public const int CaptureResolutionBox = (int) 1919251299;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='CHANNEL_DEFINITION_BOX']"
		[Register ("CHANNEL_DEFINITION_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.ChannelDefinitionBox'. This class will be removed in a future release.")]
		public const int ChannelDefinitionBox = (int) 1667523942;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='COLOUR_SPECIFICATION_BOX']"
		[Register ("COLOUR_SPECIFICATION_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.ColourSpecificationBox'. This class will be removed in a future release.")]
		public const int ColourSpecificationBox = (int) 1668246642;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='COMPONENT_MAPPING_BOX']"
		[Register ("COMPONENT_MAPPING_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.ComponentMappingBox'. This class will be removed in a future release.")]
		public const int ComponentMappingBox = (int) 1668112752;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='CONTIGUOUS_CODESTREAM_BOX']"
		[Register ("CONTIGUOUS_CODESTREAM_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.ContiguousCodestreamBox'. This class will be removed in a future release.")]
		public const int ContiguousCodestreamBox = (int) 1785737827;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='CSB_APPROX']"
		[Register ("CSB_APPROX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.CsbApprox'. This class will be removed in a future release.")]
		public const int CsbApprox = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='CSB_ENUM_GREY']"
		[Register ("CSB_ENUM_GREY")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.CsbEnumGrey'. This class will be removed in a future release.")]
		public const int CsbEnumGrey = (int) 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='CSB_ENUM_SRGB']"
		[Register ("CSB_ENUM_SRGB")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.CsbEnumSrgb'. This class will be removed in a future release.")]
		public const int CsbEnumSrgb = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='CSB_METH']"
		[Register ("CSB_METH")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.CsbMeth'. This class will be removed in a future release.")]
		public const int CsbMeth = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='CSB_PREC']"
		[Register ("CSB_PREC")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.CsbPrec'. This class will be removed in a future release.")]
		public const int CsbPrec = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='DEFAULT_DISPLAY_RESOLUTION_BOX']"
		[Register ("DEFAULT_DISPLAY_RESOLUTION_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.DefaultDisplayResolutionBox'. This class will be removed in a future release.")]
		public const int DefaultDisplayResolutionBox = (int) 1919251300;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='FILE_TYPE_BOX']"
		[Register ("FILE_TYPE_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.FileTypeBox'. This class will be removed in a future release.")]
		public const int FileTypeBox = (int) 1718909296;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='FT_BR']"
		[Register ("FT_BR")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.FtBr'. This class will be removed in a future release.")]
		public const int FtBr = (int) 1785737760;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='IMAGE_HEADER_BOX']"
		[Register ("IMAGE_HEADER_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.ImageHeaderBox'. This class will be removed in a future release.")]
		public const int ImageHeaderBox = (int) 1768449138;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='IMB_C']"
		[Register ("IMB_C")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.ImbC'. This class will be removed in a future release.")]
		public const int ImbC = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='IMB_IPR']"
		[Register ("IMB_IPR")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.ImbIpr'. This class will be removed in a future release.")]
		public const int ImbIpr = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='IMB_UnkC']"
		[Register ("IMB_UnkC")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.IMBUnkC'. This class will be removed in a future release.")]
		public const int IMBUnkC = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='IMB_VERS']"
		[Register ("IMB_VERS")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.ImbVers'. This class will be removed in a future release.")]
		public const int ImbVers = (int) 256;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='INTELLECTUAL_PROPERTY_BOX']"
		[Register ("INTELLECTUAL_PROPERTY_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.IntellectualPropertyBox'. This class will be removed in a future release.")]
		public const int IntellectualPropertyBox = (int) 1685074537;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='JP2_HEADER_BOX']"
		[Register ("JP2_HEADER_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.Jp2HeaderBox'. This class will be removed in a future release.")]
		public const int Jp2HeaderBox = (int) 1785737832;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='JP2_SIGNATURE_BOX']"
		[Register ("JP2_SIGNATURE_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.Jp2SignatureBox'. This class will be removed in a future release.")]
		public const int Jp2SignatureBox = (int) 1783636000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='PALETTE_BOX']"
		[Register ("PALETTE_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.PaletteBox'. This class will be removed in a future release.")]
		public const int PaletteBox = (int) 1885564018;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='RESOLUTION_BOX']"
		[Register ("RESOLUTION_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.ResolutionBox'. This class will be removed in a future release.")]
		public const int ResolutionBox = (int) 1919251232;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='URL_BOX']"
		[Register ("URL_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.UrlBox'. This class will be removed in a future release.")]
		public const int UrlBox = (int) 1970433056;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='UUID_BOX']"
		[Register ("UUID_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.UuidBox'. This class will be removed in a future release.")]
		public const int UuidBox = (int) 1970628964;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='UUID_INFO_BOX']"
		[Register ("UUID_INFO_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.UuidInfoBox'. This class will be removed in a future release.")]
		public const int UuidInfoBox = (int) 1969843814;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='UUID_LIST_BOX']"
		[Register ("UUID_LIST_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.UuidListBox'. This class will be removed in a future release.")]
		public const int UuidListBox = (int) 1969451892;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.fileformat']/class[@name='FileFormatBoxes']/field[@name='XML_BOX']"
		[Register ("XML_BOX")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Fileformat.IFileFormatBoxes.XmlBox'. This class will be removed in a future release.")]
		public const int XmlBox = (int) 2020437024;

		/// <summary>
		/// Being internal, this constructor cannot be called from other assemblies, and the class
		/// is abstract, so it cannot be instantiated directly either. As a result, outside code can
		/// neither create nor subclass this type and can only read its constants. Since every
		/// member is a const, no code path needs an instance: each access like
		/// FileFormatBoxes.XmlBox is resolved at compile time, without touching the Java runtime or
		/// creating a Java object.
		/// </summary>
		internal FileFormatBoxes ()
		{
		}
	}
}
