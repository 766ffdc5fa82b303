// Stand-in for Android.Graphics.Rect (Mono.Android): an integer rectangle.
using Android.Runtime;
using Java.Interop;

namespace Android.Graphics
{
	[Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
	public sealed class Rect : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/graphics/Rect", typeof (Rect));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal Rect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Rect () { }

		public Rect (int left, int top, int right, int bottom) => Set (left, top, right, bottom);

		public Rect (Rect r) => Set (r.Left, r.Top, r.Right, r.Bottom);

		public int Left { get; set; }

		public int Top { get; set; }

		public int Right { get; set; }

		public int Bottom { get; set; }

		public int Width () => Right - Left;

		public int Height () => Bottom - Top;

		/// <summary>
		/// Division rounds toward zero, so Left -3 and Right 0 give -1, where Android's shift gives
		/// -2.
		/// </summary>
		public int CenterX () => (Left + Right) / 2;

		public int CenterY () => (Top + Bottom) / 2;

		public void Set (int left, int top, int right, int bottom)
		{
			Left = left; Top = top; Right = right; Bottom = bottom;
		}

		public bool Contains (int x, int y) => x >= Left && x < Right && y >= Top && y < Bottom;
	}
}
