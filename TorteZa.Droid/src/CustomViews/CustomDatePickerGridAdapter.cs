/*
 * Supplies the date picker grid with one CustomDatePickerGridCell per string in the list it was
 * given, and Count follows that list. Each cell is tagged with its position so GetView can tell
 * whether a recycled view belongs to the position being asked for.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace TorteZa.Droid.CustomViews
{
    public class CustomDatePickerGridAdapter : BaseAdapter
    {
        private Context _context;
        private List<string> _cellTexts;

        /// <summary>
        /// The list is stored by reference, not copied.
        /// </summary>
        public CustomDatePickerGridAdapter(Context context, List<string> cellTexts)
        {
            this._context = context;
            this._cellTexts = cellTexts;
        }

        public override int Count
        {
            get
            {
                return _cellTexts.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        /// <summary>
        /// The position itself serves as the item id.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// A recycled view is returned as it is only when it was made for the same
        /// position.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A view with no tag, or one tagged with another position, is not reused. In that case
            // a new cell is built for this position's text and sized to fill its grid slot.
            if (convertView == null || convertView.Tag == null || (int)convertView.Tag != position)
            {
                convertView = new CustomDatePickerGridCell(_context, _cellTexts[position]);
                convertView.Tag = position;
                convertView.LayoutParameters = new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            }

            return convertView;
        }
    }
}
