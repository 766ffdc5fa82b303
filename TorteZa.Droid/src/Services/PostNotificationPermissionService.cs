/*
 * Asks for the Android 13 post-notifications permission. On API 33 and up it checks the status
 * first and prompts only when the permission is not granted, then returns whether it ends up
 * granted. Older versions need no runtime grant and return true.
 */
using Android.Content;
using Android.Widget;
using TorteZa.Core.Services.PostNotificationPermissionService;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Droid.Services
{
    public class PostNotificationPermissionService : IPostNotificationPermissionService
    {
        public async Task<bool> CheckAndRequestPermissions()
        {
            if ((int)Android.OS.Build.VERSION.SdkInt >= 33)
            {
                var status = await Permissions.CheckStatusAsync<PostNotificationsPermission>();

                if (status == PermissionStatus.Granted)
                    return true;

                status = await Permissions.RequestAsync<PostNotificationsPermission>();

                return status == PermissionStatus.Granted;
            }
            else
                return true;
        }
    }

    internal class PostNotificationsPermission : Permissions.BasePlatformPermission
    {
        /// <summary>
        /// Declares POST_NOTIFICATIONS as a runtime permission, so the MAUI Permissions helpers can
        /// check and request it.
        /// </summary>
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions
            => new List<(string androidPermission, bool isRuntime)>
                {
                    (Android.Manifest.Permission.PostNotifications, true)
            }.ToArray();
    }
}
