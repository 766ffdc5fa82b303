// Stand-in for Google.Android.Material.FloatingActionButton.FloatingActionButton (Google.Android.Material):
// a round button over the content; Show and Hide set its visibility.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Google.Android.Material.FloatingActionButton
{
	[Register ("com/google/android/material/floatingactionbutton/FloatingActionButton", DoNotGenerateAcw = true)]
	public class FloatingActionButton : global::Android.Widget.ImageButton
	{
		protected FloatingActionButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FloatingActionButton (Context context) : base (context) { }

		public FloatingActionButton (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public FloatingActionButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		/// <summary>
		/// Visibility changes at once here, without the show and hide animation the library plays.
		/// </summary>
		public void Show () => Visibility = ViewStates.Visible;

		public void Hide () => Visibility = ViewStates.Gone;

		public bool IsOrWillBeShown => Visibility == ViewStates.Visible;
	}
}
