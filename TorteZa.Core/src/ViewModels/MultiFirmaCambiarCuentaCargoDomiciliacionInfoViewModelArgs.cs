/*
 * Holds navigation arguments: a pending-signature item and a flag saying whether its operation is
 * already signed.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaCambiarCuentaCargoDomiciliacionInfoViewModelArgs
    {        
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
      
    }
}
