/*
 * Navigation argument holding one pending-signature item in its FirmaPendiente property.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class MultiFirmaIndividualConfirmingProveedoresActivarAnticipoDetalleViewModelArgs
{
    public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
}
