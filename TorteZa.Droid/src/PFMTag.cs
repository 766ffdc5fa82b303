using Android.Content;
using Android.Graphics;
using Android.Widget;
using AndroidX.Core.Content;

namespace TorteZa.Droid
{
    /// <summary>
    /// One personal-finance tag shown as a label, written from its callers: its text is set and
    /// read back, and the dark theme draws light text on a dark ground.
    /// </summary>
    public class PFMTag : TextView
    {
        public PFMTag(Context context) : base(context)
        {
        }

        public void SetTagText(string text)
        {
            Text = text;
        }

        public string GetTagText()
        {
            return Text;
        }

        public void SetTagDarkTheme()
        {
            SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.iberia_white)));
            SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.iberia_black)));
        }
    }
}
