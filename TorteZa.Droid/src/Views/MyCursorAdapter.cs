using Android.Content;
using Android.Database;
using Android.Views;
using AndroidX.CursorAdapter.Widget;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The suggestions under the branches map's search box, written from that map: one row per place
    /// of the cursor, showing its description.
    /// </summary>
    public class MyCursorAdapter : CursorAdapter
    {
        public MyCursorAdapter(Context context, ICursor cursor) : base(context, cursor)
        {
        }

        public override View NewView(Context context, ICursor cursor, ViewGroup parent) => new CustomTextView(context);

        public override void BindView(View view, Context context, ICursor cursor)
        {
            ((CustomTextView)view).Text = cursor.GetString(cursor.GetColumnIndexOrThrow(OficinasSuggestionDatabase.ColumnDescripcion));
        }

        public string GetSuggestionItem(int position)
        {
            Cursor.MoveToPosition(position);
            return Cursor.GetString(Cursor.GetColumnIndexOrThrow(OficinasSuggestionDatabase.ColumnDescripcion));
        }
    }
}
