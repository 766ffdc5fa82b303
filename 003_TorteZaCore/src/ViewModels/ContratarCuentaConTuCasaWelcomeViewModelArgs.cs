using System.Reflection.Metadata.Ecma335;
using TorteZa.Core.Constants;
using TorteZa.Core.Models.ApiModels;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services.AnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the welcome screen; no extra data is passed beyond the base arguments.
    /// </summary>
    public class ContratarCuentaConTuCasaWelcomeViewModelArgs : BaseViewModelArgs
    {
    }
}
