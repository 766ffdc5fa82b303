/*
 * Stores integer settings for the core layer by passing each key straight to the MAUI Preferences
 * store; a missing key returns the supplied default, which is zero unless given.
 */
using Android.Content;
using Android.Content.PM;
using Microsoft.Maui.Storage;
using MvvmCross.Platforms.Android;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Droid.Services
{
    public class AndroidPreferences : IAppPreferences
    {
        public int GetInt(string key, int defaultValue = 0)
        {
            return Preferences.Get(key, defaultValue);
        }

        public void SetInt(string key, int value)
        {
            Preferences.Set(key, value);
        }
    }
}
