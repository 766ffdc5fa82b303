// Stand-in for Java.Lang.String (Mono.Android): a Java string holding a .NET one.
using System.Collections;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/String", typeof (String));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal String (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		readonly string value;

		public String (string value)
		{
			this.value = value ?? "";
		}

		public char CharAt (int index) => value [index];

		public int Length () => value.Length;

		public ICharSequence SubSequenceFormatted (int start, int end) => new String (value.Substring (start, end - start));

		public override string ToString () => value;

		public override bool Equals (object obj) => obj is String s && s.value == value;

		public override int GetHashCode () => value.GetHashCode ();

		public IEnumerator<char> GetEnumerator () => value.GetEnumerator ();

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		/// <summary>java.lang.String.format: %s, %d, %f (with flags, width and precision), %n$ argument
		/// indexes, %n and %%.</summary>
		public static string Format (string format, params Object [] args) => Format (format, args?.Cast<object> ().ToArray ());

		public static string Format (string format, params object [] args)
		{
			var culture = System.Globalization.CultureInfo.CurrentCulture;
			var result = new System.Text.StringBuilder ();
			int next = 0;
			// Conversions outside this pattern, such as %e, stay as literal text; Java throws
			// UnknownFormatConversionException for them.
			var spec = new System.Text.RegularExpressions.Regex (@"%(?:(\d+)\$)?([-#+ 0,(]*)(\d+)?(?:\.(\d+))?([sSdfxXbcn%])");
			int last = 0;
			foreach (System.Text.RegularExpressions.Match m in spec.Matches (format)) {
				result.Append (format, last, m.Index - last);
				last = m.Index + m.Length;
				var conv = m.Groups [5].Value;
				if (conv == "%") { result.Append ('%'); continue; }
				if (conv == "n") { result.Append ('\n'); continue; }
				int index = m.Groups [1].Success ? int.Parse (m.Groups [1].Value) - 1 : next++;
				// A missing argument formats as null here, where Java's String.format throws
				// MissingFormatArgumentException.
				var arg = args != null && index < args.Length ? args [index] : null;
				if (arg is Object jo && arg is not String)
					arg = jo is Integer || jo is Short ? arg.ToString () : arg;
				var flags = m.Groups [2].Value;
				var precision = m.Groups [4].Success ? int.Parse (m.Groups [4].Value) : -1;
				// Here %b of a Java.Lang.Boolean false prints true, because only a .NET bool is
				// checked. %x of a negative int prints sixteen hex digits, where Java prints
				// eight.
				string text = conv switch {
					"d" => string.Format (culture, flags.Contains (',') ? "{0:N0}" : "{0:D}", Convert.ToInt64 (arg is String s1 ? s1.ToString () : arg, culture)),
					"f" => Convert.ToDouble (arg is String s2 ? s2.ToString () : arg, culture).ToString ((flags.Contains (',') ? "N" : "F") + (precision < 0 ? 6 : precision), culture),
					"x" => Convert.ToInt64 (arg, culture).ToString ("x"),
					"X" => Convert.ToInt64 (arg, culture).ToString ("X"),
					"b" => (arg != null && !(arg is bool b && !b)).ToString ().ToLowerInvariant (),
					"c" => arg?.ToString (),
					"S" => (arg?.ToString () ?? "null").ToUpperInvariant (),
					_ => arg?.ToString () ?? "null",
				};
				if (conv == "s" && precision >= 0 && text.Length > precision)
					text = text.Substring (0, precision);
				if (m.Groups [3].Success) {
					int width = int.Parse (m.Groups [3].Value);
					text = flags.Contains ('-') ? text.PadRight (width) : text.PadLeft (width, flags.Contains ('0') ? '0' : ' ');
				}
				result.Append (text);
			}
			result.Append (format, last, format.Length - last);
			return result.ToString ();
		}

		public static implicit operator String (string value) => value == null ? null : new String (value);
	}
}
