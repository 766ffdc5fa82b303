/*
 * Holds the values passed to the detail screen of the card replacement flow; the type has no
 * behaviour beyond its settable properties.
 */
using Duende.IdentityModel;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar
{
    public class AltaTarjetaConModeloReemplazarDetalleViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public decimal Cuota { get; set; }
        public decimal Comision { get; set; }
        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
        public string NumeroTarjetaAnulada { get; set; }
        /// <summary>
        /// Unlike the confirmation arguments, this type also carries MotivoSolicitud.
        /// </summary>
        public string MotivoSolicitud { get; set; }
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
    }
}
