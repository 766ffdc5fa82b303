using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Data collected across the dental steps; one instance is passed from screen to screen in the
    /// navigation arguments.
    /// </summary>
    public class DatosSegurosDentalItemViewModel
    {
        public TomadorSeguroDental Tomador { get; set; }

        /// <summary>
        /// El tomador del seguro no tiene por qué ser asegurado (y por tanto estar en esta colección). En este caso, la colección de asegurados comienza desde el primero
        /// Así, en el caso de que el tomador no sea asegurdo: Asegurados[0] -> Asegurado1
        /// En el caso de que el tomador sea asegurdo:         Asegurados[0] -> Asegurado2 (Asegurados[1] -> Asegurado1)
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<AseguradoDentalItemViewModel> Asegurados { get; set; }

        /// <summary>
        /// The fields below stay at their defaults when this object leaves the insured step, which
        /// sets only Tomador and Asegurados.
        /// </summary>
        public FormasPagoSeguroDental? FormaPagoSeleccionada { get; set; }
        public DateTime? FechaEfecto { get; set; }
        public decimal PrimerRecibo { get; set; }
        public decimal TotalPoliza { get; set; }

        public string TipoVia { get; set; }
        public string NombreVia { get; set; }
        public string NumeroPiso { get; set; }
        public string CodigoPostal { get; set; }
        public string Provincia { get; set; }
        public string Poblacion { get; set; }

        public string NumeroCuenta { get; set; }
        public string NombreCuenta { get; set; }


        /// <summary>
        /// Stays Guid.Empty until a later step assigns it.
        /// </summary>
        public Guid IdOperacionSimulacionGuardada { get; set; }
        public Guid IdOperacionFirma { get; set; }
    }

    public class SimulacionDentalListItemViewModel
    {
        public Guid IdOperacion { get; set; }
        public DateTime FechaSimulacion { get; set; }
        public string FechaSimulacionStr { get; set; }
        public string NIF { get; set; }
        public string Nombre { get; set; }
    }
}
