using Android.App;
using AndroidX.Core.Content;
using AndroidX.Core.Hardware.Fingerprint;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    public class TouchIdService : ITouchIdService
    {
        /// <summary>
        /// The phone has a fingerprint reader with a finger enrolled.
        /// </summary>
        public bool HasAccessToTouchId()
        {
            var fingerprint = FingerprintManagerCompat.From(Application.Context);
            return fingerprint.IsHardwareDetected && fingerprint.HasEnrolledFingerprints;
        }

        public bool HasTouchIdPermissions()
        {
            return ContextCompat.CheckSelfPermission(Application.Context, Android.Manifest.Permission.UseFingerprint) == (int)Android.Content.PM.Permission.Granted;
        }

        /// <summary>
        /// An Android phone is never an iPhone X.
        /// </summary>
        public bool IsIphoneX()
        {
            return false;
        }
    }
}
