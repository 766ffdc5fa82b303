/*
 * Wraps Android permission checks and requests for the push and location features and passes
 * permission results on to the native SDK. Results from the system arrive as an enum array. The
 * first OnRequestPermissionResult overload converts that array to integers, and the second
 * overload hands them to EltevanPush.
 */
using System;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using Android.Runtime;
using Com.Eltevan.Android.Push;
using Com.Eltevan.Android.Push.Models;
using Com.Eltevan.Android.Push.Utils;
using Com.Eltevan.Android.Commons.Models;
using Java.Util;
using Permission = Android.Content.PM.Permission;

namespace Com.Eltevan.Xamarin.Android.Utils
{
    public static class PermissionUtils
    {
        public static PermissionStatus GetPushPermissionStatus(Context context)
        {
            string notificationPermission = global::Android.Manifest.Permission.PostNotifications;
            // Any state other than Granted, including a permission that has never been requested,
            // is reported as Denied.
            if (ContextCompat.CheckSelfPermission(context, notificationPermission) != Permission.Granted)
            {
                return PermissionStatus.Denied;
            } 
            else
            {
                return PermissionStatus.Granted;
            }
        }

        public static void RequestLocationPermission(Activity activity)
        {
            // Asks for fine location from the given activity under request code 50001. The answer
            // arrives in that activity's permission result callback.
            ActivityCompat.RequestPermissions(activity, new string[] { global::Android.Manifest.Permission.AccessFineLocation }, 50001);
        }

        public static void RequestPushPermission(Context context)
        {
            ServiceUtils.CheckPushPermission(context);
        }

        public static void OnRequestPermissionResult(Context context, int requestCode, String[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            int[] grantResultsInt = new int[grantResults.Length];
            for(int i = 0; i < grantResults.Length; i++)
            {
                // Granted becomes 0 and anything else becomes -1, the integer values Android uses
                // for granted and denied; for example, [Granted, Denied] becomes [0, -1].
                grantResultsInt[i] = grantResults[i] == Permission.Granted ? 0 : -1;
            }
            OnRequestPermissionResult(context, requestCode, permissions, grantResultsInt);
        }

        public static void OnRequestPermissionResult(Context context, int requestCode, String[] permissions, int[] grantResults)
        {
            Com.Eltevan.Android.Push.EltevanPush.OnRequestPermissionsResult(context, requestCode, permissions, grantResults);
        }
    }
}
