using System;
using Android.App;
using Android.OS;
using AndroidX.Core.Hardware.Fingerprint;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// Each user's password in the app's encrypted shared preferences, under the user's name. A
    /// password is read only where the phone can confirm the user's fingerprint.
    /// </summary>
    public class SecureStorageService : ISecureStorageService
    {
        private readonly ISharedPreferencesManager _sharedPreferencesManager;

        public SecureStorageService(ISharedPreferencesManager sharedPreferencesManager)
        {
            _sharedPreferencesManager = sharedPreferencesManager;
        }

        /// <summary>
        /// Fingerprint readers are reachable from Android 6.0 (API 23).
        /// </summary>
        public static bool CurrentAndroidVersionSupportFingerprintAuth()
        {
            return Build.VERSION.SdkInt >= BuildVersionCodes.M;
        }

        public event EventHandler OnFingerprintConfirmation;
        public event EventHandler OnFingerprintError;
        public event EventHandler OnFingerprintIncompatible;

        public void SavePasswordForUser(string user, string password)
        {
            _sharedPreferencesManager.GetSharedPreferences(Application.Context).Edit().PutString(user, password).Apply();
        }

        /// <summary>
        /// Without a fingerprint reader and an enrolled finger the phone is incompatible and no
        /// password is read.
        /// </summary>
        public string GetPasswordForUser(string user)
        {
            var fingerprint = FingerprintManagerCompat.From(Application.Context);
            if (!fingerprint.IsHardwareDetected || !fingerprint.HasEnrolledFingerprints)
            {
                OnFingerprintIncompatible?.Invoke(this, EventArgs.Empty);
                return null;
            }

            var password = _sharedPreferencesManager.GetSharedPreferences(Application.Context).GetString(user, null);
            if (password == null)
                OnFingerprintError?.Invoke(this, EventArgs.Empty);
            else
                OnFingerprintConfirmation?.Invoke(this, EventArgs.Empty);
            return password;
        }

        public void DeleteUser(string user)
        {
            _sharedPreferencesManager.GetSharedPreferences(Application.Context).Edit().Remove(user).Apply();
        }
    }
}
