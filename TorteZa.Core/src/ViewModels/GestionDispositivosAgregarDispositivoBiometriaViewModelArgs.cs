/*
 * Carries an SCA process id and the SMS and signature keys, all optional strings, as screen
 * arguments.
 */
#nullable enable

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosAgregarDispositivoBiometriaViewModelArgs : BaseViewModelArgs
    {
        public string? IdProcesoSCA { get; set; }
        public string? ClaveSms { get; set; }
        public string? ClaveFirma { get; set; }
    }
}
