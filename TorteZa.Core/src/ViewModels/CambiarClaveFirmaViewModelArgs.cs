/*
 * Argument type that adds no members to BaseViewModelArgs.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Presenters.Hints;

namespace TorteZa.Core.ViewModels
{
    public class CambiarClaveFirmaViewModelArgs : BaseViewModelArgs
    {
    }
}
