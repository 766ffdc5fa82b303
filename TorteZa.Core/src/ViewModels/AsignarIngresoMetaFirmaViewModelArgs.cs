/*
 * Carries the data the signing step receives from the review screen: the goal, the amount, the
 * associated account, and the date and time strings.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels
{
    public class AsignarIngresoMetaFirmaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel MetaDestino { get; set; }
        public AmountViewModel Importe { get; set; }
        /// <summary>
        /// Filled from the review screen's stored "dd/MM/yyyy" date and "HH:mm" time.
        /// </summary>
        public string FechaOperacion { get; set; }
        public string HoraOperacion { get; set; }
        public string CuentaMetaAsociada { get; set; }
    }
}
