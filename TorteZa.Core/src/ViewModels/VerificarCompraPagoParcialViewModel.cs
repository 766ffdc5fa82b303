/*
 * Holds the purchase details shown during authorization, and also defines the argument type the
 * authorization screen receives. Fecha drives the computed FechaStr, so its setter also raises a
 * change for FechaStr.
 */
using TorteZa.Core.Models;
using System;

namespace TorteZa.Core.ViewModels
{
    public class VerificarCompraPagoParcialViewModel : ParcialBaseViewModel
    {
        private string _origen;
        private DateTime _fecha;
        private TarjetaListItemViewModel _tarjeta;
        private AmountViewModel _importe;

        public string Origen
        {
            get => _origen;
            set => SetProperty(ref _origen, value);
        }

        public DateTime Fecha
        {
            get => _fecha;
            set
            {
                SetProperty(ref _fecha, value);
                RaisePropertyChanged(nameof(FechaStr));
            }
        }

        /// <summary>
        /// Fills the localized Fecha template with the date as dd-MM-yyyy and the time as HH:mm.
        /// </summary>
        public string FechaStr => string.Format(GetLocalizedText("Fecha"), Fecha.ToString("dd-MM-yyyy"), Fecha.ToString("HH:mm"));

        public TarjetaListItemViewModel Tarjeta
        {
            get => _tarjeta;
            set => SetProperty(ref _tarjeta, value);
        }

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private string inporteTarjeta;
        public string ImporteTarjeta
        {
            get => inporteTarjeta;
            set
            {
                SetProperty(ref inporteTarjeta, value);
            }
        }
    }

    /// <summary>
    /// Importe arrives as text and is parsed with es-ES. Tarjeta is shortened to its last four
    /// characters for display. RawMetadata is passed unchanged to the FIDO deny and confirm calls.
    /// </summary>
    public class VerificarCompraAutorizacionViewModelArgs
    {
        public string Importe { get; set; }

        public string Comercio { get; set; }

        public string Tarjeta { get; set; }

        public string NombreTarjeta { get; set; }

        public string RawMetadata { get; set; }
    }
}
