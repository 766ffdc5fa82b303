// Stand-in for Android.Text.SpannableStringBuilder (Mono.Android): editable text with spans; an edit
// moves the spans after it.
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
	public class SpannableStringBuilder : SpannableString, IEditable
	{
		public SpannableStringBuilder () : base ("") { }

		public SpannableStringBuilder (Java.Lang.ICharSequence text) : base (text) { }

		public SpannableStringBuilder (string text) : base (text) { }

		public IEditable Replace (int st, int en, Java.Lang.ICharSequence tb)
		{
			var insert = tb?.ToString () ?? "";
			text = text.Substring (0, st) + insert + text.Substring (en);
			int delta = insert.Length - (en - st);
			for (int i = 0; i < spans.Count; i++) {
				var s = spans [i];
				// Flags are not read: text inserted at a span's end always joins it, and text
				// inserted at its start never does.
				int start = s.start >= en ? s.start + delta : Math.Min (s.start, st + insert.Length);
				int end = s.end >= en ? s.end + delta : Math.Min (s.end, st + insert.Length);
				spans [i] = (s.what, start, end, s.flags);
			}
			// Spans come only from a SpannedString, where Android copies them from any Spanned.
			if (tb is SpannedString spanned)
				foreach (var s in spanned.GetSpans (0, insert.Length, null))
					spans.Add ((s, st + spanned.GetSpanStart (s), st + spanned.GetSpanEnd (s), spanned.GetSpanFlags (s)));
			return this;
		}

		public IEditable Replace (int st, int en, string text) => Replace (st, en, new Java.Lang.String (text));

		public IEditable Append (Java.Lang.ICharSequence text) => Replace (Length (), Length (), text);

		public IEditable Append (string text) => Append (new Java.Lang.String (text));

		public SpannableStringBuilder Append (Java.Lang.ICharSequence text, Java.Lang.Object what, SpanTypes flags)
		{
			int start = Length ();
			Append (text);
			SetSpan (what, start, Length (), flags);
			return this;
		}

		public SpannableStringBuilder Append (string text, Java.Lang.Object what, SpanTypes flags) => Append (new Java.Lang.String (text), what, flags);

		public IEditable Insert (int where, Java.Lang.ICharSequence text) => Replace (where, where, text);

		public IEditable Insert (int where, string text) => Insert (where, new Java.Lang.String (text));

		public IEditable Delete (int st, int en) => Replace (st, en, "");

		public void Clear ()
		{
			text = "";
			spans.Clear ();
		}
	}
}
