/*
 * Empty argument type for the card listing screen; it adds nothing to BaseViewModelArgs.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels
{
    public class ActivarTarjetaListadoViewModelArgs : BaseViewModelArgs
    {

    }
}
