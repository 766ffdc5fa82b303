// Stand-in for Android.Graphics.Drawables.Drawable (Mono.Android): something drawable; a drawable
// resource keeps its id and name. Nothing draws.
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public class Drawable : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/graphics/drawable/Drawable", typeof (Drawable));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		public Drawable () { }

		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		internal int ResourceId { get; set; }

		internal string Name { get; set; }

		public Rect Bounds { get; private set; } = new Rect ();

		public virtual int IntrinsicWidth => -1;

		public virtual int IntrinsicHeight => -1;

		public virtual int Alpha { get; set; } = 255;

		public ColorFilter ColorFilter { get; private set; }

		public ColorStateList TintList { get; private set; }

		public virtual void SetBounds (int left, int top, int right, int bottom) => Bounds = new Rect (left, top, right, bottom);

		public virtual void SetColorFilter (ColorFilter colorFilter) => ColorFilter = colorFilter;

		public void SetColorFilter (Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter (color, mode);

		public void ClearColorFilter () => ColorFilter = null;

		public virtual void SetTint (int tintColor) => TintList = ColorStateList.ValueOf (new Color (tintColor));

		public virtual void SetTintList (ColorStateList tint) => TintList = tint;

		public Drawable Mutate () => this;

		public virtual void Draw (Canvas canvas) { }

		public void InvalidateSelf () { }

		/// <summary>
		/// Any non-null stream gives a plain Drawable holding only srcName, without reading the
		/// stream, unlike Android, which decodes the image and gives null when it cannot.
		/// </summary>
		public static Drawable CreateFromStream (Stream stream, string srcName) => stream == null ? null : new Drawable { Name = srcName };
	}
}
