/*
 * Navigation arguments that add one DatosSegurosDentalItemViewModel to what BaseViewModelArgs
 * carries.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;

namespace TorteZa.Core.ViewModels;

public class SimulacionDentalPresupuestoViewModelArgs : BaseViewModelArgs
{
    public DatosSegurosDentalItemViewModel DatosSeguroDental { get; set; }
}
