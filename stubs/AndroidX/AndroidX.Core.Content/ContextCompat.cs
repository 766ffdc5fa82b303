// Stand-in for AndroidX.Core.Content.ContextCompat (AndroidX): the compat helpers over a context;
// a permission check asks the context itself.
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace AndroidX.Core.Content
{
	[Register ("androidx/core/content/ContextCompat", DoNotGenerateAcw = true)]
	public class ContextCompat : Java.Lang.Object
	{
		protected ContextCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static Permission CheckSelfPermission (Context context, string permission)
		{
			ArgumentNullException.ThrowIfNull (context);
			ArgumentNullException.ThrowIfNull (permission);
			return context.CheckSelfPermission (permission);
		}

		public static int GetColor (Context context, int id) => context.Resources.GetColor (id, context.Theme);

		public static Drawable GetDrawable (Context context, int id) => context.Resources.GetDrawable (id, context.Theme);

		/// <summary>
		/// Ignores the context's theme here; AndroidX resolves themed colors with it.
		/// </summary>
		public static Android.Content.Res.ColorStateList GetColorStateList (Context context, int id) => context.Resources.GetColorStateList (id);

		public static void StartActivity (Context context, Intent intent, Android.OS.Bundle options) => context.StartActivity (intent, options);
	}
}
