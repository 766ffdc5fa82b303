/*
 * Defines a parameter object whose only member is a settable Nombre string.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class GestionSuscripcionRechazarPagoConfirmacionViewModelArgs
    {
        public string Nombre { get; set; }
    }
}
