// Stand-in for Android.Text.Method.PasswordTransformationMethod (Mono.Android): shows dots for the text.
using Android.Runtime;

namespace Android.Text.Method
{
	[Register ("android/text/method/PasswordTransformationMethod", DoNotGenerateAcw = true)]
	public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		/// <summary>
		/// Builds a fixed string of dots; Android's result stays live over the source.
		/// </summary>
		public Java.Lang.ICharSequence GetTransformationFormatted (Java.Lang.ICharSequence source, Android.Views.View view) =>
			new Java.Lang.String (new string ('\u2022', source?.Length () ?? 0));

		public static PasswordTransformationMethod Instance { get; } = new ();
	}
}
