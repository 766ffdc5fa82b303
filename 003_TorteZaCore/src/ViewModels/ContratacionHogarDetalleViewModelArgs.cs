using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Utils;
using TorteZa.Core.ViewModels.Shared;
using Microsoft.Maui.ApplicationModel;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the home-insurance detail screen: only the policy data gathered in the flow.
    /// </summary>
    public class ContratacionHogarDetalleViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel DatosSeguroHogar { get; set; }
    }


}
