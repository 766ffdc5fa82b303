// Stand-in for Android.Views.Window (Mono.Android): an activity's window. Its decor view holds the
// content frame (android.R.id.content) that SetContentView fills; flags and colors are kept.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public class Window : Java.Lang.Object
	{
		readonly FrameLayout decor;
		readonly FrameLayout content;

		internal Window (Context context)
		{
			Context = context;
			decor = new FrameLayout (context);
			content = new FrameLayout (context) { Id = Android.Resource.Id.Content };
			decor.AddView (content, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
			Attributes = new WindowManagerLayoutParams ();
		}

		public Context Context { get; }

		public View DecorView => decor;

		public WindowManagerLayoutParams Attributes { get; set; }

		public WindowManagerFlags Flags => Attributes.Flags;

		public SoftInput SoftInputMode => Attributes.SoftInputMode;

		public int StatusBarColor { get; private set; }

		public int NavigationBarColor { get; private set; }

		public Drawable BackgroundDrawable { get; private set; }

		public GravityFlags Gravity => Attributes.Gravity;

		/// <summary>
		/// Always null in this stub, unlike Android, which returns the view that has focus in the
		/// window.
		/// </summary>
		public View CurrentFocus => null;

		internal void Attach () => decor.DispatchAttached (true);

		internal void Detach () => decor.DispatchAttached (false);

		public void SetContentView (int layoutResID)
		{
			content.RemoveAllViews ();
			LayoutInflater.From (Context).Inflate (layoutResID, content, true);
		}

		public void SetContentView (View view)
		{
			content.RemoveAllViews ();
			content.AddView (view, view.LayoutParameters ?? new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
		}

		public void AddContentView (View view, ViewGroup.LayoutParams @params) => content.AddView (view, @params);

		public View FindViewById (int id) => decor.FindViewById (id);

		public T FindViewById<T> (int id) where T : View => decor.FindViewById (id) as T;

		public void AddFlags (WindowManagerFlags flags) => Attributes.Flags |= flags;

		public void ClearFlags (WindowManagerFlags flags) => Attributes.Flags &= ~flags;

		public void SetFlags (WindowManagerFlags flags, WindowManagerFlags mask) => Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);

		public void SetSoftInputMode (SoftInput mode) => Attributes.SoftInputMode = mode;

		public void SetStatusBarColor (Android.Graphics.Color color) => StatusBarColor = color.ToArgb ();

		public void SetNavigationBarColor (Android.Graphics.Color color) => NavigationBarColor = color.ToArgb ();

		public void SetBackgroundDrawable (Drawable drawable) => BackgroundDrawable = drawable;

		public void SetBackgroundDrawableResource (int resId) => BackgroundDrawable = Context.Resources.GetDrawable (resId, null);

		public void SetGravity (GravityFlags gravity) => Attributes.Gravity = gravity;

		public void SetLayout (int width, int height)
		{
			Attributes.Width = width;
			Attributes.Height = height;
		}

		/// <summary>
		/// Always true here and the feature is not recorded; Android can return false, and throws
		/// once content has been set.
		/// </summary>
		public bool RequestFeature (WindowFeatures featureId) => true;

		public void SetDimAmount (float amount) => Attributes.DimAmount = amount;
	}
}
