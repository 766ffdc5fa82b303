/*
 * Result of a signed account change, splitting direct debits into those modified and those that
 * failed.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class DomiciliacionesFirmarModificarCuentaResponse : BackendResult
    {
        public List<Domiciliacion> DomiciliacionesModificadas { get; set; }
        public List<Domiciliacion> DomiciliacionesErrorModificar { get; set; }
    }
}
