/*
 * Request selecting direct debits to move from NumeroCuenta to NuevoNumeroCuenta, with the same
 * fields as the signed request except Firma.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class DomiciliacionesSeleccionarModificarCuentaRequest
    {
        public string NuevoNumeroCuenta { get; set; }
        public string NumeroCuenta { get; set; }
        public string Todas { get; set; }
        public List<Domiciliacion> DomiciliacionesParaModificar { get; set; }
    }
}
