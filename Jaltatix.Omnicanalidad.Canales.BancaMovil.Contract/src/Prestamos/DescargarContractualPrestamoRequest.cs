using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Identifies the loan whose contract document is downloaded.
    /// </summary>
    public class DescargarContractualPrestamoRequest
    {
        /// <summary>
        /// Solo exite para realizar pruebas con la simulación.
        /// </summary>
        public string IdPrestamo { get; set; }
    }
}
