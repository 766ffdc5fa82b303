/*
 * Per-InApp show and click counters plus a dismissed flag, all zero or false at first.
 */
namespace Com.Eltevan.Xamarin.Models
{
    public class IInAppShow
    {
        public int TimesShowed { get; set; }
        public int TimesClicked { get; set; }
        public bool WasDismissed { get; set; }
    }
}
