using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Widget;
using Com.Google.Android.Flexbox;

namespace TorteZa.Droid
{
    /// <summary>
    /// The applied filters of the adviser's wall shown as tags, written from its callers: SetTags
    /// lays out one tag per text, and a tap on a tag tells the listener its position so the filter
    /// can be removed.
    /// </summary>
    public class TagsViewMuro : FlexboxLayout
    {
        public interface IOnTagDeleteListener
        {
            void OnTagDeleted(int position);
        }

        private IOnTagDeleteListener onTagDeleteListener;

        public TagsViewMuro(Context context) : base(context)
        {
        }

        public TagsViewMuro(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void setOnTagDeleteListener(IOnTagDeleteListener listener)
        {
            onTagDeleteListener = listener;
        }

        public void SetTags(List<string> tags)
        {
            RemoveAllViews();
            for (int i = 0; i < tags.Count; i++)
            {
                int position = i;
                var tag = new TextView(Context) { Text = tags[i] };
                tag.Click += (sender, e) => onTagDeleteListener?.OnTagDeleted(position);
                AddView(tag);
            }
        }
    }
}
