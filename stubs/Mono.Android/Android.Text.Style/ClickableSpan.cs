// Stand-in for Android.Text.Style.ClickableSpan (Mono.Android): characters that run OnClick when tapped
// (the host or a test calls OnClick, as a tap on them would).
using Android.Runtime;
using Android.Views;

namespace Android.Text.Style
{
	[Register ("android/text/style/ClickableSpan", DoNotGenerateAcw = true)]
	public abstract class ClickableSpan : CharacterStyle
	{
		protected ClickableSpan () { }

		protected ClickableSpan (IntPtr javaReference, JniHandleOwnership transfer) : base () { }

		public abstract void OnClick (View widget);

		public override void UpdateDrawState (TextPaint ds) => ds.Flags |= Android.Graphics.PaintFlags.UnderlineText;
	}
}
