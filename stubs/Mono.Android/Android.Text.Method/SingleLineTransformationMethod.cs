// Stand-in for Android.Text.Method.SingleLineTransformationMethod (Mono.Android): shows the text on one line.
using Android.Runtime;

namespace Android.Text.Method
{
	[Register ("android/text/method/SingleLineTransformationMethod", DoNotGenerateAcw = true)]
	public class SingleLineTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		/// <summary>
		/// Only line feeds become spaces here; Android also replaces carriage returns.
		/// </summary>
		public Java.Lang.ICharSequence GetTransformationFormatted (Java.Lang.ICharSequence source, Android.Views.View view) =>
			new Java.Lang.String ((source?.ToString () ?? "").Replace ('\n', ' '));

		public static SingleLineTransformationMethod Instance { get; } = new ();
	}
}
