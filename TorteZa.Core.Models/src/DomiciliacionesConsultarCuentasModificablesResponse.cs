/*
 * Lists the accounts, as Producto items, returned as modifiable for direct debits.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class DomiciliacionesConsultarCuentasModificablesResponse
    {
        public List<Producto> CuentasDomiciliacionesModificables { get; set; }
    }
}
