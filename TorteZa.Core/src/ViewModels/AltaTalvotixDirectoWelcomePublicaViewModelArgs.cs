/*
 * Declares an empty argument type for the public welcome step, which carries only what
 * BaseViewModelArgs defines.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    public class AltaTalvotixDirectoWelcomePublicaViewModelArgs : BaseViewModelArgs
    {

    }
}
