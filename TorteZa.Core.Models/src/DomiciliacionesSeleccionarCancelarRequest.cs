/*
 * Request naming an account and the direct debits selected for cancellation, without a signature.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class DomiciliacionesSeleccionarCancelarRequest
    {
        public string NumeroCuenta { get; set; }
        public List<Domiciliacion> DomiciliacionesParaCancelar { get; set; }
    }
}
