using Android.Content;
using Android.Content.Res;

namespace TorteZa.Droid
{
    /// <summary>
    /// Tells how the screen is laid out at the moment.
    /// </summary>
    public static class LayoutHelper
    {
        public static bool IsLandscape(Context context)
        {
            return context.Resources.Configuration.Orientation == Orientation.Landscape;
        }
    }
}
