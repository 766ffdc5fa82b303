// Stand-in for AndroidX.Core.Content.Resources.ResourcesCompat (AndroidX): resources by id.
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace AndroidX.Core.Content.Resources
{
	/// <summary>
	/// GetFont here builds a typeface named after the resource's entry name, where AndroidX loads
	/// the font resource itself.
	/// </summary>
	[Register ("androidx/core/content/res/ResourcesCompat", DoNotGenerateAcw = true)]
	public sealed class ResourcesCompat : Java.Lang.Object
	{
		public static Drawable GetDrawable (Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetDrawable (id, theme);

		public static int GetColor (Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetColor (id, theme);

		public static ColorStateList GetColorStateList (Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetColorStateList (id, theme);

		/// <summary>A font resource: the typeface of res/font/NAME.</summary>
		public static Typeface GetFont (Context context, int id) => Typeface.Create (context.Resources.GetResourceEntryName (id), TypefaceStyle.Normal);
	}
}
