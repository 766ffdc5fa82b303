// Stand-in for AndroidX.Activity.OnBackPressedCallback (AndroidX).
using Android.Runtime;

namespace AndroidX.Activity
{
	/// <summary>
	/// Unlike AndroidX, this stub has no Remove.
	/// </summary>
	[Register ("androidx/activity/OnBackPressedCallback", DoNotGenerateAcw = true)]
	public abstract class OnBackPressedCallback : Java.Lang.Object
	{
		protected OnBackPressedCallback (bool enabled)
		{
			Enabled = enabled;
		}

		public bool Enabled { get; set; }

		public abstract void HandleOnBackPressed ();
	}
}
