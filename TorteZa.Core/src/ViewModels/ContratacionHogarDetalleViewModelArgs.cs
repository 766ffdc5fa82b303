/*
 * Carries the home insurance data, DatosSeguroHogar, into the detail screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Microsoft.Maui.ApplicationModel;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionHogarDetalleViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSeguroHogar { get; set; }
    }


}
