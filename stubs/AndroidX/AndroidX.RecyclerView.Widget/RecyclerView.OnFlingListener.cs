// Part of the AndroidX.RecyclerView.Widget.RecyclerView stand-in (AndroidX): RecyclerView.OnFlingListener.
using Android.Runtime;

namespace AndroidX.RecyclerView.Widget
{
	public partial class RecyclerView
	{
		[Register ("androidx/recyclerview/widget/RecyclerView$OnFlingListener", DoNotGenerateAcw = true)]
		public abstract class OnFlingListener : Java.Lang.Object
		{
			protected OnFlingListener () { }

			protected OnFlingListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public abstract bool OnFling (int velocityX, int velocityY);
		}
	}
}
