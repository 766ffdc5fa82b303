// Stand-in for AndroidX.RecyclerView.Widget.DividerItemDecoration (AndroidX): a divider between rows.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/DividerItemDecoration", DoNotGenerateAcw = true)]
	public class DividerItemDecoration : RecyclerView.ItemDecoration
	{
		public const int Horizontal = 0;
		public const int Vertical = 1;

		/// <summary>
		/// Drawable stays null until set here; AndroidX loads the theme's list divider.
		/// </summary>
		public DividerItemDecoration (Context context, int orientation)
		{
			Orientation = orientation;
		}

		public int Orientation { get; set; }

		public Drawable Drawable { get; private set; }

		public void SetDrawable (Drawable drawable) => Drawable = drawable;
	}
}
