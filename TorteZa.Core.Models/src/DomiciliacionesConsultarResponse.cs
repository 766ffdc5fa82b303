/*
 * Backend result listing the direct debits of an account and candidate destination accounts, with
 * a total count kept separate from the list's length.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class DomiciliacionesConsultarResponse : BackendResult
    {
        public string NumeroCuenta { get; set; }
        public List<Domiciliacion> Domiciliaciones { get; set; }
        public List<Producto> CuentasDestinoDomiciliaciones { get; set; }
        public int NumeroTotalDomiciliaciones { get; set; }
    }
}
