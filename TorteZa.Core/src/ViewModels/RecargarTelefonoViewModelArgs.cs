/*
 * Wizard argument that adds only the selected card's number to the base argument fields.
 */
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class RecargarTelefonoViewModelArgs : BaseViewModelArgs
    {
        public string NumeroTarjetaSeleccionada { get; set; }
    }
}
