/*
 * Input model for the goal contribution detail step: it holds the selected account, the amount and
 * the goal on top of what BaseViewModelArgs provides, and it declares no logic of its own.
 */
using TorteZa.Core.Helpers;
using MvvmCross.Commands;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross.Localization;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class AportacionExtraordinariaMetaDetalleViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel CuentaSeleccionada { get; set; }
        public AmountViewModel Importe { get; set; }
        public MetaItemViewModel Meta { get; set; }
    }
}
