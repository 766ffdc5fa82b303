/*
 * Signed request to move direct debits from NumeroCuenta to NuevoNumeroCuenta, with the signature
 * in Firma; Todas is a string, not a bool.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class DomiciliacionesFirmarModificarCuentaRequest
    {
        public string NuevoNumeroCuenta { get; set; }
        public string NumeroCuenta { get; set; }
        public string Todas { get; set; }
        public string Firma { get; set; }
        public List<Domiciliacion> DomiciliacionesParaModificar { get; set; }
    }
}
