/*
 * Signed request to cancel the listed direct debits of an account; Firma carries the signature.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class DomiciliacionesFirmarCancelarRequest
    {
        public string NumeroCuenta { get; set; }
        public string Firma { get; set; }
        public List<Domiciliacion> DomiciliacionesParaCancelar { get; set; }
    }
}
