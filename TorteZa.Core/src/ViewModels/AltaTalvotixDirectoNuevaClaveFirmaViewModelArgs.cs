/*
 * Navigation arguments that add one settable ClaveAcceso string to the fields inherited from
 * BaseViewModelArgs.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class AltaTalvotixDirectoNuevaClaveFirmaViewModelArgs : BaseViewModelArgs
    {
        public string ClaveAcceso { get; set; }
    }
}
