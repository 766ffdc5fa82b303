/*
 * Opens links in an external app and sets WebView cookies. The top-activity tracker is resolved
 * once at construction, and each OpenWeb call starts a view intent for the URL from the activity
 * current at that time.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Net;
using Android.Webkit;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Platforms.Android;

namespace TorteZa.Droid.Services
{
    public class WebService : IWebService
    {
        private readonly IMvxAndroidCurrentTopActivity _activity;

        public WebService()
        {
            _activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>();
        }

        public void OpenWeb(string url)
        {
            var uri = Android.Net.Uri.Parse(url);
            var intent = new Intent(Intent.ActionView, uri);
            _activity.Activity.StartActivity(intent);
        }

        public Task SetCookies(string url, string cookies)
        {
            if (!string.IsNullOrEmpty(cookies))
            {
                // The cookie string is split on semicolons and each part is set separately for the
                // URL; e.g. "a=1;b=2" sets "a=1" and "b=2", and parts keep any leading spaces.
                foreach (var cookie in cookies.Split(';'))
                {
                    CookieManager.Instance.SetCookie(url, cookie);
                }
            }

            return Task.CompletedTask;
        }

        public Task DeleteCookie(string url, string cookieName)
        {
            return Task.CompletedTask;
        }
    }
}
