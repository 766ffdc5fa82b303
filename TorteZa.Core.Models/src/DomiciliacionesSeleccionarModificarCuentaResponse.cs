/*
 * Backend result returning the old and new account numbers and the direct debits selected for the
 * change.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class DomiciliacionesSeleccionarModificarCuentaResponse : BackendResult
    {
        public string NuevoNumeroCuenta { get; set; }
        public string NumeroCuenta { get; set; }
        public List<Domiciliacion> DomiciliacionesParaModificar { get; set; }
    }
}
