/*
 * Arguments holding IdProcesoSCA, ClaveSms, ClaveFirma and a Fido2Xamarin Device, besides the
 * BaseViewModelArgs members.
 */
using Fido2Xamarin.Models;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosEliminarBiometriaViewModelArgs : BaseViewModelArgs
    {
        public string IdProcesoSCA { get; set; }
        public string ClaveSms { get; set; }
        public string ClaveFirma { get; set; }
        public Device Dispositivo { get; set; }
    }
}
