/*
 * Backend result returning the account number and the direct debits selected for cancellation.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class DomiciliacionesSeleccionarCancelarResponse : BackendResult
    {
        public string NumeroCuenta { get; set; }
        public List<Domiciliacion> DomiciliacionesParaCancelar { get; set; }
    }
}
