// Stand-in for Android.Widget.Spinner (Mono.Android): a drop-down choice of adapter items; a new
// adapter selects its first item, as on Android.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/Spinner", DoNotGenerateAcw = true)]
	public class Spinner : AbsSpinner
	{
		protected Spinner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Spinner (Context context) : base (context) { }

		public Spinner (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public Spinner (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public override ISpinnerAdapter Adapter {
			get => base.Adapter;
			set {
				base.Adapter = value;
				if (value != null && value.Count > 0 && SelectedItemPosition == InvalidPosition)
					SetSelection (0);
			}
		}

		public string Prompt { get; set; }

		public int DropDownWidth { get; set; }

		public bool PerformClickDropDown () => PerformClick ();
	}
}
