/*
 * Reports whether fingerprint sign-in can be used and runs a single fingerprint check. The check
 * turns the reader's callbacks into an awaitable task. AutenticacionDisponible is the gate for the
 * other two methods. TipoAutenticacionDisponible maps it to a supported type. Autenticar awaits a
 * TaskCompletionSource that only the private Callback completes.
 */
using System.Threading.Tasks;
using Android.App;
using AndroidX.Core.Hardware.Fingerprint;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// Biometrics through the phone's fingerprint reader.
    /// </summary>
    public class BiometriaDispositivoService : IBiometriaDispositivoService
    {
        public Task<bool> AutenticacionDisponible()
        {
            var fingerprint = FingerprintManagerCompat.From(Application.Context);
            // Both conditions must hold, so a phone with a reader but no enrolled finger reports
            // no authentication available.
            return Task.FromResult(fingerprint.IsHardwareDetected && fingerprint.HasEnrolledFingerprints);
        }

        public async Task<TipoAutenticacionSoportada> TipoAutenticacionDisponible()
        {
            return await AutenticacionDisponible() ? TipoAutenticacionSoportada.Huella : TipoAutenticacionSoportada.NoSoportada;
        }

        /// <summary>
        /// Completes with whether the reader recognised the finger; false where it can't be used.
        /// </summary>
        public async Task<bool> Autenticar()
        {
            if (!await AutenticacionDisponible())
                return false;

            // Nothing here completes this task; it is set only by the Callback below.
            var result = new TaskCompletionSource<bool>();
            // A fresh cancellation signal and callback are made per call.
            FingerprintManagerCompat.From(Application.Context).Authenticate(null, 0, new AndroidX.Core.OS.CancellationSignal(), new Callback(result), null);
            return await result.Task;
        }

        private class Callback : FingerprintManagerCompat.AuthenticationCallback
        {
            private readonly TaskCompletionSource<bool> _result;

            public Callback(TaskCompletionSource<bool> result)
            {
                _result = result;
            }

            /// <summary>
            /// TrySetResult ignores any callback that arrives after the task has already completed,
            /// instead of throwing.
            /// </summary>
            public override void OnAuthenticationSucceeded(FingerprintManagerCompat.AuthenticationResult result) => _result.TrySetResult(true);

            /// <summary>
            /// Any reader error, including the user cancelling, ends the wait with false.
            /// </summary>
            public override void OnAuthenticationError(int errMsgId, Java.Lang.ICharSequence errString) => _result.TrySetResult(false);
        }
    }
}
