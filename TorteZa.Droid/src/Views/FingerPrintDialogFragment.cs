/*
 * Runs fingerprint authentication only while the dialog is in the foreground. The caller builds
 * the dialog with a manager and an ICallback, sets the crypto object and stage, then shows it.
 * OnResume starts a scan with a fresh cancellation signal, and OnPause cancels that scan. The
 * private AuthenticationCallback forwards success and errors to ICallback, and OnDismiss reports
 * every dismissal, so a caller may get OnDismissed after OnAuthenticated.
 */
using Android.OS;
using AndroidX.Core.Hardware.Fingerprint;
using AndroidX.Fragment.App;
using Java.Lang;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Dialog that asks for the fingerprint while it is shown and tells its callback how it ended:
    /// authenticated (the cipher of its crypto object is then unlocked), failed, or dismissed.
    /// </summary>
    public class FingerPrintDialogFragment : DialogFragment
    {
        public interface ICallback
        {
            void OnAuthenticated();
            void OnDismissed();
            void OnError();
        }

        public enum Stage
        {
            Fingerprint
        }

        private readonly FingerprintManagerCompat _fingerprintManager;
        private readonly ICallback _callback;
        /// <summary>
        /// Passed to Authenticate as it is, so it must be set before the dialog first resumes.
        /// </summary>
        private FingerprintManagerCompat.CryptoObject _cryptoObject;
        private AndroidX.Core.OS.CancellationSignal _cancellationSignal;
        /// <summary>
        /// Defaults to Fingerprint, the enum's zero value, so scanning starts even when SetStage is
        /// never called.
        /// </summary>
        private Stage _stage;

        public FingerPrintDialogFragment(FingerprintManagerCompat fingerprintManager, ICallback callback)
        {
            _fingerprintManager = fingerprintManager;
            _callback = callback;
        }

        public void SetCryptoObject(FingerprintManagerCompat.CryptoObject cryptoObject)
        {
            _cryptoObject = cryptoObject;
        }

        public void SetStage(Stage stage)
        {
            _stage = stage;
        }

        public override void OnResume()
        {
            base.OnResume();
            if (_stage == Stage.Fingerprint)
            {
                // A new signal is created each time, because a signal that was cancelled stays
                // cancelled.
                _cancellationSignal = new AndroidX.Core.OS.CancellationSignal();
                _fingerprintManager.Authenticate(_cryptoObject, 0, _cancellationSignal, new AuthenticationCallback(_callback), null);
            }
        }

        public override void OnPause()
        {
            // Null when no scan was ever started.
            _cancellationSignal?.Cancel();
            base.OnPause();
        }

        public override void OnDismiss(Android.Content.IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            _callback.OnDismissed();
        }

        /// <summary>
        /// Only success and errors are forwarded; failed matches and help messages are not.
        /// </summary>
        private class AuthenticationCallback : FingerprintManagerCompat.AuthenticationCallback
        {
            private readonly ICallback _callback;

            public AuthenticationCallback(ICallback callback)
            {
                _callback = callback;
            }

            public override void OnAuthenticationSucceeded(FingerprintManagerCompat.AuthenticationResult result) => _callback.OnAuthenticated();

            public override void OnAuthenticationError(int errMsgId, ICharSequence errString) => _callback.OnError();
        }
    }
}
