using TorteZa.Core.Models;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels.HomeResumen.Parcial
{
    /// <summary>
    /// A featured-operation tile of the home screen: the link, the command its tap runs and
    /// whether the tile paints its icon in its own colour.
    /// </summary>
    public class EnlaceOperacionDestacadaHome : Enlace
    {
        public EnlaceOperacionDestacadaHome(int orden, string titulo, string descripcion, string icono, Accion accion, IMvxAsyncCommand<EnlaceOperacionDestacadaHome> seleccionarCommand, bool overrideColor = false)
            : base(orden, titulo, descripcion, icono, accion)
        {
            SeleccionarCommand = seleccionarCommand;
            OverrideColor = overrideColor;
        }

        public EnlaceOperacionDestacadaHome(Enlace enlace, IMvxAsyncCommand<EnlaceOperacionDestacadaHome> seleccionarCommand)
            : this(enlace.Orden, enlace.Titulo, enlace.Descripcion, enlace.Icono, enlace.Accion, seleccionarCommand)
        {
            TipoOperativa = enlace.TipoOperativa;
        }

        public IMvxAsyncCommand<EnlaceOperacionDestacadaHome> SeleccionarCommand { get; }
        public bool OverrideColor { get; }
    }
}
