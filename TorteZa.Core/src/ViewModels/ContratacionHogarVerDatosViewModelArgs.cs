/*
 * Carries one DatosSeguroHogar item as navigation arguments for a view model.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionHogarVerDatosViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSeguroHogar { get; set; }
    }
}
