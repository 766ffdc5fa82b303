using Android.Content;
using Android.Util;

namespace TorteZa.Droid
{
    /// <summary>
    /// Converts density-independent pixels to the screen's pixels.
    /// </summary>
    public static class DimensionHelper
    {
        public static int DipToPx(Context context, float dip)
        {
            return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dip, context.Resources.DisplayMetrics);
        }
    }
}
