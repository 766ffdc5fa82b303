// Stand-in for ZXing.Net.Mobile's PermissionsHandler (ZXing.Net.Mobile.Android): hands a permission
// result to the scanner that asked for it. The stand-in phone has no camera, so no scanner waits
// for one and the results are only kept.
using Android.Content.PM;

namespace ZXing.Net.Mobile.Android
{
    public static class PermissionsHandler
    {
        public static int LastRequestCode { get; private set; } = -1;

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            LastRequestCode = requestCode;
        }
    }
}
