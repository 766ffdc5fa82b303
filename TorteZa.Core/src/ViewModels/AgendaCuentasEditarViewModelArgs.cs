/*
 * Carries the account to edit and a daily limit settable only inside this assembly.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasEditarViewModelArgs
    {
        public CuentaAgenda Cuenta { get; set; }

        public decimal ImporteLimiteDiarioCuentasConfianza { get; internal set; }
    }
}
