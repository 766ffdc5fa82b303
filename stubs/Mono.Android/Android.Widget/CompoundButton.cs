// Stand-in for Android.Widget.CompoundButton (Mono.Android): a button with a checked state; a click
// toggles it, and a change raises CheckedChange.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/CompoundButton", DoNotGenerateAcw = true)]
	public abstract class CompoundButton : Button, ICheckable
	{
		bool isChecked;
		IOnCheckedChangeListener listener;

		protected CompoundButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public CompoundButton (Context context) : base (context) { }

		public CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			isChecked = attrs?.GetAttributeBooleanValue (Util.AttributeSet.AndroidNs, "checked", false) ?? false;
		}

		/// <summary>
		/// The style arguments are ignored, and only android:checked is read.
		/// </summary>
		public CompoundButton (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		public CompoundButton (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context, attrs) { }

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public virtual bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				listener?.OnCheckedChanged (this, value);
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
				(Parent as RadioGroup)?.ChildChecked (this);
			}
		}

		public void SetOnCheckedChangeListener (IOnCheckedChangeListener l) => listener = l;

		public virtual void Toggle () => Checked = !Checked;

		public override bool PerformClick ()
		{
			// A disabled button is not toggled here, while Android's performClick toggles it
			// whatever its enabled state.
			if (Enabled)
				Toggle ();
			return base.PerformClick ();
		}

		public Android.Content.Res.ColorStateList ButtonTintList { get; set; }

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}

		[Register ("android/widget/CompoundButton$OnCheckedChangeListener", "", "Android.Widget.CompoundButton/IOnCheckedChangeListenerInvoker")]
		public interface IOnCheckedChangeListener : IJavaObject
		{
			void OnCheckedChanged (CompoundButton buttonView, bool isChecked);
		}
	}
}
