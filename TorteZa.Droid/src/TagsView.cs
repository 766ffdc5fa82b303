using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Widget;
using Com.Google.Android.Flexbox;

namespace TorteZa.Droid
{
    /// <summary>
    /// The applied filters of a movements screen shown as tags, written from its callers: SetTags
    /// lays out one tag per text and, when the tags can be deleted, a tap on a tag tells the
    /// listener its position counted from 1, as the filter screens read it.
    /// </summary>
    public class TagsView : FlexboxLayout
    {
        public interface IOnTagDeleteListener
        {
            void OnTagDeleted(int position);
        }

        private IOnTagDeleteListener onTagDeleteListener;

        public TagsView(Context context) : base(context)
        {
        }

        public TagsView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void setOnTagDeleteListener(IOnTagDeleteListener listener)
        {
            onTagDeleteListener = listener;
        }

        public void SetTags(List<string> tags, bool deletable)
        {
            RemoveAllViews();
            for (int i = 0; i < tags.Count; i++)
            {
                int position = i + 1;
                var tag = new CustomTextView(Context) { Text = tags[i] };
                if (deletable)
                    tag.Click += (sender, e) => onTagDeleteListener?.OnTagDeleted(position);
                AddView(tag);
            }
        }
    }
}
