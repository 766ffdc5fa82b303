/*
 * Arguments for the summary screen: the goal being set up and the identifier of the operation it
 * belongs to.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using static TorteZa.Core.Helpers.Constants;

namespace TorteZa.Core.ViewModels;

public class CrearMetaAhorroPorcentajeResumenViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }

    public string IdOperacion { get; set; }
}
