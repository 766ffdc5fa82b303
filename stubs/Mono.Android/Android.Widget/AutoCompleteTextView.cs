// Stand-in for Android.Widget.AutoCompleteTextView (Mono.Android): an edit text with suggestions from
// an adapter; typing at least Threshold characters filters the adapter; choosing a suggestion
// (PerformCompletion / the host clicking an item) raises ItemClick and puts its text in.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/AutoCompleteTextView", DoNotGenerateAcw = true)]
	public class AutoCompleteTextView : EditText
	{
		IListAdapter adapter;

		protected AutoCompleteTextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AutoCompleteTextView (Context context) : base (context) { }

		public AutoCompleteTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public AutoCompleteTextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public int Threshold { get; set; } = 2;

		public bool IsPopupShowing { get; private set; }

		public int DropDownHeight { get; set; }

		public int DropDownWidth { get; set; }

		public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

		public event EventHandler<AdapterView.ItemSelectedEventArgs> ItemSelected;

		public IListAdapter Adapter {
			get => adapter;
			set => adapter = value;
		}

		public AdapterView.IOnItemClickListener OnItemClickListener { get; set; }

		public void SetAdapter<T> (T adapter) where T : IListAdapter => this.adapter = adapter;

		/// <summary>
		/// Empty body; Android sets this drawable as the suggestion popup's background.
		/// </summary>
		public void SetDropDownBackgroundResource (int id) { }

		public void ShowDropDown () => IsPopupShowing = true;

		public void DismissDropDown () => IsPopupShowing = false;

		public bool EnoughToFilter () => Length () >= Threshold;

		protected override void OnTextChanged (Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
		{
			base.OnTextChanged (text, start, lengthBefore, lengthAfter);
			// Unlike Android, a text too short to filter does not dismiss the drop-down, and
			// filter results never show it.
			if (adapter is IFilterable filterable && EnoughToFilter ())
				filterable.Filter?.InvokeFilter (text);
		}

		/// <summary>The user picks suggestion <paramref name="position"/>: its text goes in and ItemClick fires.</summary>
		public void PerformCompletion (int position)
		{
			if (adapter == null || position < 0 || position >= adapter.Count)
				return;
			var item = adapter.GetItem (position);
			var filter = (adapter as IFilterable)?.Filter;
			Text = filter != null ? filter.ConvertResultToStringFormatted (item)?.ToString () : item?.ToString ();
			IsPopupShowing = false;
			// Passes null for the parent and view, where Android passes the suggestion list and
			// the item's view.
			OnItemClickListener?.OnItemClick (null, null, position, adapter.GetItemId (position));
			ItemClick?.Invoke (this, new AdapterView.ItemClickEventArgs (null, null, position, adapter.GetItemId (position)));
		}
	}
}
