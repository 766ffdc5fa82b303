using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class UsuariosAgendaCuentasResponse
    {
        public List<CuentaAgenda> Cuentas { get; set; }
    }
}
