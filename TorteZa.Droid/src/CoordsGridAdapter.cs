/*
 * Feeds a grid with one CustomTextView per entry of the key list. Key views handed back by the
 * grid are reused, and only newly built ones get centred text and square layout parameters.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace TorteZa.Droid
{
    /// <summary>
    /// Adapter for the signing keypad: one square key of the given width per key text; it has no
    /// item objects, so GetItem returns null.
    /// </summary>
    public class CoordsGridAdapter : BaseAdapter
    {
        private readonly Context _context;
        private readonly List<string> _keys;
        private readonly int _itemWidth;

        public CoordsGridAdapter(Context context, List<string> keys, int itemWidth)
        {
            _context = context;
            // A null list becomes an empty one, so Count is 0 instead of throwing.
            _keys = keys ?? new List<string>();
            _itemWidth = itemWidth;
        }

        public override int Count => _keys.Count;

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Any other recycled view type gives null here, so a new key is built.
            var key = convertView as CustomTextView;
            if (key == null)
            {
                key = new CustomTextView(_context);
                key.Gravity = GravityFlags.Center;
                key.LayoutParameters = new AbsListView.LayoutParams(_itemWidth, _itemWidth);
            }

            // Set on every call, since a reused view still shows its previous key.
            key.Text = _keys[position];
            return key;
        }
    }
}
