/*
 * Declares an argument type with no members of its own, so it carries only what BaseViewModelArgs
 * provides.
 */
using TorteZa.Core.JaltatixManagers.Bizum;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class BizumBajaFirmaViewModelArgs : BaseViewModelArgs
    {
    }
}
