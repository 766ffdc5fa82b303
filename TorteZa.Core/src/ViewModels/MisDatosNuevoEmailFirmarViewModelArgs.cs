/*
 * Navigation arguments for a new-email signing screen: the address and whether it becomes
 * principal.
 */
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MisDatosNuevoEmailFirmarViewModelArgs
    {
        public string Email { get; set; }
        public bool EsPrincipal { get; set; }
    }

}
