/*
 * Arguments for the periodic-contribution confirmation screen, carrying the contribution data and
 * the response of its simulated setup.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;

namespace TorteZa.Core.ViewModels
{
    public class AportacionPeriodicaPensionesConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public AportacionPeriodicaPlanPensionesItemViewModel DatosAportacionPeriodica { get; set; }
        public SimularAltaAportacionPeriodicaResponse SimularAltaAportacionPeriodicaResponse { get; set; }
    }
}
