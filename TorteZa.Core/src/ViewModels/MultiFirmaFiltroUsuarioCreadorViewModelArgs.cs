/*
 * Carries the user names to offer and those already selected into a picker.
 */
using MvvmCross.Commands;
namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaFiltroUsuarioCreadorViewModelArgs
    {
        public List<string> Usuarios { get; set; }
        public List<string> UsuariosSeleccionados { get; set; }
    }
}
