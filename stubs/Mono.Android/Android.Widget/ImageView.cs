// Stand-in for Android.Widget.ImageView (Mono.Android): a view that shows an image; it keeps the
// drawable, tint, filter and scale type set on it.
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Android.Widget
{
	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public class ImageView : Android.Views.View
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/widget/ImageView", typeof (ImageView));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ImageView (Context context) : base (context) { }

		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			var src = attrs?.GetAttributeResourceValue (Util.AttributeSet.AndroidNs, "src", 0) ?? 0;
			// Only ImageResource is set from android:src, so Drawable stays null; Android loads
			// the drawable.
			if (src != 0)
				ImageResource = src;
		}

		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }

		public Drawable Drawable { get; private set; }

		public int ImageResource { get; private set; }

		public Bitmap ImageBitmap { get; private set; }

		public ColorFilter ColorFilter { get; private set; }

		public ColorStateList ImageTintList { get; set; }

		public ScaleType ScaleType { get; private set; } = ScaleType.FitCenter;

		public bool AdjustViewBounds { get; set; }

		public int ImageAlpha { get; set; } = 255;

		public void SetScaleType (ScaleType scaleType) => ScaleType = scaleType;

		public virtual void SetImageResource (int resId)
		{
			ImageResource = resId;
			ImageBitmap = null;
			Drawable = resId == 0 ? null : Context.Resources.GetDrawable (resId, null);
		}

		public virtual void SetImageDrawable (Drawable drawable)
		{
			ImageResource = 0;
			ImageBitmap = (drawable as BitmapDrawable)?.Bitmap;
			Drawable = drawable;
		}

		public virtual void SetImageBitmap (Bitmap bm) => SetImageDrawable (bm == null ? null : new BitmapDrawable (Context?.Resources, bm));

		/// <summary>
		/// The URI is never read; any non-null URI gives an empty Drawable.
		/// </summary>
		public virtual void SetImageURI (Android.Net.Uri uri) => SetImageDrawable (uri == null ? null : new Drawable ());

		public void SetColorFilter (ColorFilter cf) => ColorFilter = cf;

		public void SetColorFilter (Color color) => ColorFilter = new PorterDuffColorFilter (color, PorterDuff.Mode.SrcAtop);

		public void SetColorFilter (Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter (color, mode);

		public void ClearColorFilter () => ColorFilter = null;

		public void SetImageTintList (ColorStateList tint) => ImageTintList = tint;

		public Matrix ImageMatrix { get; set; } = new Matrix ();
	}
}
