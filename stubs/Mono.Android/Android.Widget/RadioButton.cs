// Stand-in for Android.Widget.RadioButton (Mono.Android): checking one unchecks the others of its group;
// a click does not uncheck it.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/RadioButton", DoNotGenerateAcw = true)]
	public class RadioButton : CompoundButton
	{
		protected RadioButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public RadioButton (Context context) : base (context) { }

		public RadioButton (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public RadioButton (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public override void Toggle ()
		{
			if (!Checked)
				base.Toggle ();
		}
	}
}
