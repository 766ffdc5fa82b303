// Stand-in for Android.Util.Base64 (Mono.Android): Base64 encoding (standard or URL-safe, with or
// without padding and line breaks).
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/Base64", DoNotGenerateAcw = true)]
	public class Base64 : Java.Lang.Object
	{
		public static byte [] Decode (string str, Base64Flags flags)
		{
			var s = (str ?? "").Replace ("\n", "").Replace ("\r", "").Trim ();
			if ((flags & Base64Flags.UrlSafe) != 0)
				s = s.Replace ('-', '+').Replace ('_', '/');
			s = s.PadRight (s.Length + (4 - s.Length % 4) % 4, '=');
			try {
				return Convert.FromBase64String (s);
			} catch (FormatException e) {
				throw new Java.Lang.IllegalArgumentException ("bad base-64: " + e.Message);
			}
		}

		public static byte [] Decode (byte [] input, Base64Flags flags) => Decode (System.Text.Encoding.ASCII.GetString (input), flags);

		public static string EncodeToString (byte [] input, Base64Flags flags)
		{
			var s = Convert.ToBase64String (input);
			if ((flags & Base64Flags.UrlSafe) != 0)
				s = s.Replace ('+', '-').Replace ('/', '_');
			if ((flags & Base64Flags.NoPadding) != 0)
				s = s.TrimEnd ('=');
			if ((flags & Base64Flags.NoWrap) == 0) {
				var lines = new List<string> ();
				for (int i = 0; i < s.Length; i += 76)
					lines.Add (s.Substring (i, Math.Min (76, s.Length - i)));
				// Lines always end in \n here; Android writes \r\n when the Crlf flag is set.
				s = string.Join ("\n", lines) + "\n";
			}
			return s;
		}

		public static byte [] Encode (byte [] input, Base64Flags flags) => System.Text.Encoding.ASCII.GetBytes (EncodeToString (input, flags));
	}
}
