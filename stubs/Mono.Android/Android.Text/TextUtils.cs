// Stand-in for Android.Text.TextUtils (Mono.Android).
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/TextUtils", DoNotGenerateAcw = true)]
	public class TextUtils : Java.Lang.Object
	{
		public static bool IsEmpty (string str) => string.IsNullOrEmpty (str);

		public static bool IsEmpty (Java.Lang.ICharSequence str) => str == null || str.Length () == 0;

		public static string Join (string delimiter, IEnumerable<object> tokens) => string.Join (delimiter, tokens);

		public static bool IsDigitsOnly (string str) => str.All (char.IsDigit);

		/// <summary>
		/// Derives from Java.Lang.Object rather than Java.Lang.Enum as the bound class does, so it
		/// has no Ordinal or Values, and it lacks EndSmall.
		/// </summary>
		[Register ("android/text/TextUtils$TruncateAt", DoNotGenerateAcw = true)]
		public sealed class TruncateAt : Java.Lang.Object
		{
			TruncateAt (string name) { Name = name; }

			public string Name { get; }

			public static TruncateAt Start { get; } = new TruncateAt ("START");

			public static TruncateAt Middle { get; } = new TruncateAt ("MIDDLE");

			public static TruncateAt End { get; } = new TruncateAt ("END");

			public static TruncateAt Marquee { get; } = new TruncateAt ("MARQUEE");

			public override string ToString () => Name;
		}
	}
}
