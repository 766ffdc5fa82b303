/*
 * Carries the chosen card and the request reason into the wizard for registering a card from a
 * model.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo
{
    public class AltaTarjetaConModeloViewModelArgs : BaseViewModelArgs
    {
       
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public MotivoSolicitudTarjetaDto Motivo { get; set; }

    }
}
