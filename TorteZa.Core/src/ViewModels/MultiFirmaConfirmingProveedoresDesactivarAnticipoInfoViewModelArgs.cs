/*
 * Holds a FirmasPendientesItemViewModel and an EsOperacionFirmada flag as settable properties,
 * with no logic of its own.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaConfirmingProveedoresDesactivarAnticipoInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
