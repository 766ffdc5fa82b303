// Stand-in for Android.Widget.ImageView.ScaleType (Mono.Android).
using Android.Runtime;

namespace Android.Widget
{
	/// <summary>
	/// Declared at namespace level here; Mono.Android nests this type as ImageView.ScaleType.
	/// </summary>
	[Register ("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
	public sealed class ScaleType : Java.Lang.Object
	{
		ScaleType (string name) { Name = name; }

		public string Name { get; }

		public static ScaleType Center { get; } = new ScaleType ("CENTER");
		public static ScaleType CenterCrop { get; } = new ScaleType ("CENTER_CROP");
		public static ScaleType CenterInside { get; } = new ScaleType ("CENTER_INSIDE");
		public static ScaleType FitCenter { get; } = new ScaleType ("FIT_CENTER");
		public static ScaleType FitEnd { get; } = new ScaleType ("FIT_END");
		public static ScaleType FitStart { get; } = new ScaleType ("FIT_START");
		public static ScaleType FitXy { get; } = new ScaleType ("FIT_XY");
		public static ScaleType Matrix { get; } = new ScaleType ("MATRIX");

		public override string ToString () => Name;
	}
}
