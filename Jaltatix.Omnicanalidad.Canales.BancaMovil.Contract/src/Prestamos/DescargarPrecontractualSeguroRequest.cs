using Newtonsoft.Json;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class DescargarPrecontractualSeguroRequest
    {
        /// <summary>
        /// Solo exite para realizar pruebas con la simulación.
        /// </summary>
        public string IdPrestamo { get; set; }
    }
}
