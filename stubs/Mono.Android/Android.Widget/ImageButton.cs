// Stand-in for Android.Widget.ImageButton (Mono.Android): a clickable image.
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/ImageButton", DoNotGenerateAcw = true)]
	public class ImageButton : ImageView
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/widget/ImageButton", typeof (ImageButton));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected ImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Only Clickable is set here; Android's ImageButton also makes itself focusable.
		/// </summary>
		public ImageButton (Context context) : base (context) { Clickable = true; }

		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }

		public ImageButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { Clickable = true; }

		public ImageButton (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { Clickable = true; }
	}
}
