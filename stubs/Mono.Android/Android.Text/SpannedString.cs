// Stand-in for Android.Text.SpannedString (Mono.Android): text with fixed spans.
using System.Collections;
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/SpannedString", DoNotGenerateAcw = true)]
	public class SpannedString : Java.Lang.Object, ISpanned
	{
		private protected string text;
		private protected readonly List<(Java.Lang.Object what, int start, int end, SpanTypes flags)> spans = new ();

		public SpannedString (Java.Lang.ICharSequence source)
		{
			text = source?.ToString () ?? "";
			if (source is SpannedString s)
				spans.AddRange (s.spans);
		}

		public SpannedString (string source) : this (new Java.Lang.String (source)) { }

		public char CharAt (int index) => text [index];

		public int Length () => text.Length;

		public Java.Lang.ICharSequence SubSequenceFormatted (int start, int end) => new Java.Lang.String (text.Substring (start, end - start));

		public override string ToString () => text;

		public IEnumerator<char> GetEnumerator () => text.GetEnumerator ();

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		/// <summary>
		/// Spans that only touch the range at one end are returned too; Android leaves them out
		/// unless the span or the range is empty.
		/// </summary>
		public Java.Lang.Object [] GetSpans (int start, int end, Java.Lang.Class type) =>
			spans.Where (s => s.start <= end && s.end >= start && (type == null || type.Type.IsInstanceOfType (s.what))).Select (s => s.what).ToArray ();

		public int GetSpanStart (Java.Lang.Object tag) => spans.FirstOrDefault (s => s.what == tag, (null, -1, -1, 0)).start;

		public int GetSpanEnd (Java.Lang.Object tag) => spans.FirstOrDefault (s => s.what == tag, (null, -1, -1, 0)).end;

		public SpanTypes GetSpanFlags (Java.Lang.Object tag) => spans.FirstOrDefault (s => s.what == tag).flags;
	}
}
