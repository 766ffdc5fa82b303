/*
 * Input for the transfer-details step: the account, the source and destination funds, the amount
 * and the marketer data. When TraspasarFondoExternoInversionSugerenciaViewModel builds it,
 * CuentaNumber and SubClaseSeleccionada are left unset.
 */
using TorteZa.Core.Models;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoExternoInversionViewModelArgs : BaseViewModelArgs
    {
        public string CuentaNumber { get; set; }
        public CuentaFondoItemViewModel CuentaSeleccionada { get; set; }
        public FondoItemViewModel FondoOrigen {  get; set; }
        public FondoItemViewModel FondoDestino { get; set; }
        public FondoSubClaseItemViewModel SubClaseSeleccionada { get; set; }
        public string CodigoCuentaParticipe { get; set; }
        public decimal Importe { get; set; }
        public string EntidadComercializadora { get; set; }
        public string NifComercializadora { get; set; }

    }
}
