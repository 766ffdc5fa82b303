/*
 * Result of a signed cancellation, splitting direct debits into those cancelled and those that
 * failed.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class DomiciliacionesFirmarCancelarResponse : BackendResult
    {
        public List<Domiciliacion> DomiciliacionesCanceladas { get; set; }
        public List<Domiciliacion> DomiciliacionesErrorCancelar { get; set; }
    }
}
