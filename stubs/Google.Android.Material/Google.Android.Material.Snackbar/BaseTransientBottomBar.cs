// Stand-in for Google.Android.Material.Snackbar.BaseTransientBottomBar (Google.Android.Material): a bar
// shown for a while at the bottom of the screen; Show keeps it as the last shown.
using Android.Runtime;

namespace Google.Android.Material.Snackbar
{
	[Register ("com/google/android/material/snackbar/BaseTransientBottomBar", DoNotGenerateAcw = true)]
	public abstract class BaseTransientBottomBar : Java.Lang.Object
	{
		public const int LengthIndefinite = -2;
		public const int LengthShort = -1;
		public const int LengthLong = 0;

		public int Duration { get; set; }

		public bool IsShown { get; private set; }

		public virtual void Show () => IsShown = true;

		public virtual void Dismiss () => IsShown = false;
	}
}
