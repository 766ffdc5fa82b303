/*
 * Groups featured operation links under an order and key from the base ItemGroup, and adds an
 * optional message, an edit-visibility flag and a command that takes a single link. The flag and
 * the command can only be set within the assembly.
 */
using TorteZa.Core.Models;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class OperativasDestacadasGroup : ItemGroup<EnlaceOperacionDestacada>
    {
        public OperativasDestacadasGroup(int orden, string key, IEnumerable<EnlaceOperacionDestacada> items, string mensaje = null)
           : base(orden, key, items)
        {
            Mensaje = mensaje;
        }
        public string Mensaje { get; set; }
        public bool EditarOperacionesVisible
        {
            get;
            internal set;
        }
        public IMvxAsyncCommand<EnlaceOperacionDestacada> AñadirEliminarEnlaceCommand { get; internal set; }
    }

    public class EditarOperacionesDestacadasViewModelArgs : BaseViewModelArgs
    {
    }
}
