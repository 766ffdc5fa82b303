/*
 * Holds the navigation arguments for a fund-search regulatory-information screen: a value key and
 * a name, both plain strings.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class BuscadorFondosInformacionReglamentariaViewModelArgs : BaseViewModelArgs
    {
        public string ClaveValor { get; set; }
        public string Nombre { get; set; }
    }
}
