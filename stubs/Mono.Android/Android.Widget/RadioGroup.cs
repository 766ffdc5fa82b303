// Stand-in for Android.Widget.RadioGroup (Mono.Android): a group in which one radio button is checked.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/RadioGroup", DoNotGenerateAcw = true)]
	public class RadioGroup : LinearLayout
	{
		bool changing;

		protected RadioGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public RadioGroup (Context context) : base (context) { }

		public RadioGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int CheckedRadioButtonId { get; private set; } = -1;

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		/// <summary>
		/// An id of -1, or one with no RadioButton behind it, changes nothing here, unlike Android,
		/// where check(-1) clears the group.
		/// </summary>
		public void Check (int id)
		{
			if (FindViewById (id) is RadioButton button)
				button.Checked = true;
		}

		public void ClearCheck ()
		{
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt (i) is RadioButton b)
					b.Checked = false;
			SetChecked (-1);
		}

		internal void ChildChecked (CompoundButton button)
		{
			if (changing || !button.Checked)
				return;
			changing = true;
			for (int i = 0; i < ChildCount; i++)
				if (GetChildAt (i) is RadioButton other && other != button)
					other.Checked = false;
			changing = false;
			SetChecked (button.Id);
		}

		void SetChecked (int id)
		{
			if (CheckedRadioButtonId == id)
				return;
			CheckedRadioButtonId = id;
			CheckedChange?.Invoke (this, new CheckedChangeEventArgs (id));
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (int checkedId) { CheckedId = checkedId; }
			public int CheckedId { get; }
		}

		public new class LayoutParams : LinearLayout.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}
}
