// Stand-in for AndroidX.CursorAdapter.Widget.CursorAdapter (AndroidX): an adapter over the rows of a cursor.
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace AndroidX.CursorAdapter.Widget
{
	[Register ("androidx/cursoradapter/widget/CursorAdapter", DoNotGenerateAcw = true)]
	public abstract class CursorAdapter : Android.Widget.BaseAdapter
	{
		protected CursorAdapter (Context context, ICursor c) : this (context, c, true) { }

		/// <summary>
		/// autoRequery is ignored here; AndroidX can watch the cursor and requery it on change.
		/// </summary>
		protected CursorAdapter (Context context, ICursor c, bool autoRequery)
		{
			Context = context;
			Cursor = c;
		}

		protected Context Context { get; }

		public ICursor Cursor { get; private set; }

		public override int Count => Cursor?.Count ?? 0;

		public override Java.Lang.Object GetItem (int position) => Cursor != null && Cursor.MoveToPosition (position) ? Cursor as Java.Lang.Object : null;

		/// <summary>
		/// Returns the position, where AndroidX returns the row's _id column value.
		/// </summary>
		public override long GetItemId (int position) => position;

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			if (Cursor == null || !Cursor.MoveToPosition (position))
				throw new Java.Lang.IllegalStateException ($"couldn't move cursor to position {position}");
			var view = convertView ?? NewView (Context, Cursor, parent);
			BindView (view, Context, Cursor);
			return view;
		}

		public abstract View NewView (Context context, ICursor cursor, ViewGroup parent);

		public abstract void BindView (View view, Context context, ICursor cursor);

		public virtual void ChangeCursor (ICursor cursor)
		{
			var old = SwapCursor (cursor);
			old?.Close ();
		}

		public virtual ICursor SwapCursor (ICursor newCursor)
		{
			var old = Cursor;
			Cursor = newCursor;
			NotifyDataSetChanged ();
			return old;
		}
	}
}
