// Stand-in for Java.Util.Locale (Mono.Android): a locale, standing for a .NET culture.
using System.Globalization;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
		public Locale (string language) : this (language, "") { }

		public Locale (string language, string country)
		{
			// Case is kept as given, whereas Java lowercases the language and uppercases the
			// country.
			Language = language ?? "";
			Country = country ?? "";
		}

		public string Language { get; }

		public string Country { get; }

		public static Locale Default => FromCulture (CultureInfo.CurrentCulture);

		public static Locale English { get; } = new Locale ("en");

		public static Locale Us { get; } = new Locale ("en", "US");

		public static Locale Uk { get; } = new Locale ("en", "GB");

		public static Locale Root { get; } = new Locale ("");

		public static Locale GetDefault () => Default;

		static Locale FromCulture (CultureInfo culture)
		{
			var parts = culture.Name.Split ('-');
			return new Locale (parts [0], parts.Length > 1 ? parts [1] : "");
		}

		public string ToLanguageTag () => Country.Length == 0 ? Language : Language + "-" + Country;

		internal CultureInfo Culture => Language.Length == 0 ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo (ToLanguageTag ());

		public override string ToString () => Country.Length == 0 ? Language : Language + "_" + Country;
	}
}
