// Stand-in for Android.Net.Uri (Mono.Android): a URI, parsed as written; parcelable, so it goes in an intent's extras.
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		public abstract string Scheme { get; }

		public abstract string Host { get; }

		public abstract string Path { get; }

		public abstract string Query { get; }

		public abstract string Fragment { get; }

		public abstract IList<string> PathSegments { get; }

		public abstract string GetQueryParameter (string key);

		public string LastPathSegment => PathSegments.LastOrDefault ();

		public string EncodedPath => Path;

		public static Uri Parse (string uriString) => new StringUri (uriString);

		public static Uri FromFile (Java.IO.File file) => new StringUri ("file://" + file.AbsolutePath);

		/// <summary>
		/// A null argument gives an empty string here, where Android returns null, and
		/// EscapeDataString also escapes ! ' ( ) *, which Android's encode leaves as they are.
		/// </summary>
		public static string Encode (string s) => System.Uri.EscapeDataString (s ?? "");

		/// <summary>
		/// A null argument gives an empty string here, where Android returns null.
		/// </summary>
		public static string Decode (string s) => System.Uri.UnescapeDataString (s ?? "");

		public static Uri Empty { get; } = new StringUri ("");

		sealed class StringUri : Uri
		{
			readonly string text;
			readonly System.Uri uri;

			public StringUri (string text)
			{
				this.text = text ?? "";
				System.Uri.TryCreate (this.text, UriKind.Absolute, out uri);
			}

			public override string Scheme => uri?.Scheme ?? (text.Contains (':') ? text.Substring (0, text.IndexOf (':')) : null);

			public override string Host => uri?.Host;

			public override string Path => uri != null ? uri.AbsolutePath : text.Split ('?', '#') [0];

			public override string Query => uri != null ? (uri.Query.Length > 0 ? uri.Query.Substring (1) : null) : null;

			public override string Fragment => uri != null && uri.Fragment.Length > 0 ? uri.Fragment.Substring (1) : null;

			public override IList<string> PathSegments => Path.Split ('/', StringSplitOptions.RemoveEmptyEntries);

			public override string GetQueryParameter (string key)
			{
				foreach (var pair in (Query ?? "").Split ('&', StringSplitOptions.RemoveEmptyEntries)) {
					var eq = pair.IndexOf ('=');
					var name = Decode (eq < 0 ? pair : pair.Substring (0, eq));
					if (name == key)
						return eq < 0 ? "" : Decode (pair.Substring (eq + 1).Replace ('+', ' '));
				}
				return null;
			}

			public override string ToString () => text;
		}
	}
}
