// Stand-in for AndroidX.AppCompat.Widget.SearchView (AndroidX): a search box. Typing (SetQuery) raises
// QueryTextChange, submitting raises QueryTextSubmit; picking a suggestion raises SuggestionClick. It
// holds its text box (search_src_text) and close button (search_close_btn), as the platform's does.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/SearchView", DoNotGenerateAcw = true)]
	public class SearchView : LinearLayoutCompat
	{
		string query = "";

		protected SearchView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public SearchView (Context context) : this (context, null) { }

		public SearchView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			// its own text box and close button, as the platform's search view layout holds them
			AddView (new SearchAutoComplete (context) { Id = context.Resources.GetIdentifier ("search_src_text", "id", context.PackageName) });
			AddView (new Android.Widget.ImageView (context) { Id = context.Resources.GetIdentifier ("search_close_btn", "id", context.PackageName) });
		}

		public string Query => query;

		public string QueryHint { get; set; }

		public bool Iconified { get; set; } = true;

		public bool SubmitButtonEnabled { get; set; }

		public AndroidX.CursorAdapter.Widget.CursorAdapter SuggestionsAdapter { get; set; }

		public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

		public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

		public event EventHandler<SuggestionClickEventArgs> SuggestionClick;

		public event EventHandler<SuggestionSelectEventArgs> SuggestionSelect;

		public void SetQuery (string query, bool submit)
		{
			var changed = this.query != (query ?? "");
			// Only the field changes here; AndroidX writes the query into the text box
			// (search_src_text), which this box never receives.
			this.query = query ?? "";
			if (changed)
				QueryTextChange?.Invoke (this, new QueryTextChangeEventArgs (false, this.query));
			// Submits even an empty query here; AndroidX submits only a query with more than blank
			// space.
			if (submit)
				QueryTextSubmit?.Invoke (this, new QueryTextSubmitEventArgs (false, this.query));
		}

		public void SetIconifiedByDefault (bool iconified) => Iconified = iconified;

		/// <summary>
		/// Ignored here; AndroidX takes the query hint and suggestion settings from the searchable
		/// info.
		/// </summary>
		public void SetSearchableInfo (Android.App.SearchableInfo searchable) { }

		public void ChooseSuggestion (int position)
		{
			var e = new SuggestionClickEventArgs (false, position);
			SuggestionClick?.Invoke (this, e);
		}

		public void SelectSuggestion (int position) => SuggestionSelect?.Invoke (this, new SuggestionSelectEventArgs (false, position));

		public class QueryTextChangeEventArgs : EventArgs
		{
			public QueryTextChangeEventArgs (bool handled, string newText) { Handled = handled; NewText = newText; }
			public bool Handled { get; set; }
			public string NewText { get; }
		}

		public class QueryTextSubmitEventArgs : EventArgs
		{
			public QueryTextSubmitEventArgs (bool handled, string query) { Handled = handled; Query = query; }
			public bool Handled { get; set; }
			public string Query { get; }
		}

		public class SuggestionClickEventArgs : EventArgs
		{
			public SuggestionClickEventArgs (bool handled, int position) { Handled = handled; Position = position; }
			public bool Handled { get; set; }
			public int Position { get; }
		}

		public class SuggestionSelectEventArgs : EventArgs
		{
			public SuggestionSelectEventArgs (bool handled, int position) { Handled = handled; Position = position; }
			public bool Handled { get; set; }
			public int Position { get; }
		}

		[Register ("androidx/appcompat/widget/SearchView$SearchAutoComplete", DoNotGenerateAcw = true)]
		public class SearchAutoComplete : Android.Widget.AutoCompleteTextView
		{
			public SearchAutoComplete (Context context) : base (context) { }

			public SearchAutoComplete (Context context, IAttributeSet attrs) : base (context, attrs) { }
		}
	}
}
