using Android.Content;
using Android.Util;
using Android.Widget;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The place of a screen's "no data" notice, written from its layout and the screen that looks it
    /// up: a plain container of the layout's content.
    /// </summary>
    public class NoDataView : LinearLayout
    {
        public NoDataView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
