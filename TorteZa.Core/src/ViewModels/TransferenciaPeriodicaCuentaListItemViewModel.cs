/*
 * Holds display data for one account in a periodic-transfer account list. Its plain
 * auto-properties raise no change notifications, so values set after binding are not pushed to the
 * view.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciaPeriodicaCuentaListItemViewModel : MvxNotifyPropertyChanged
    {
        public string Nombre { get; set; }
        public string NumeroProducto { get; set; }
        public string NumeroProductoCcc { get; set; }
        public string ImagenKeyTipoProducto { get; set; }
        public AmountViewModel Saldo { get; set; }
        /// <summary>
        /// Starts true unless whoever creates the item sets it to false.
        /// </summary>
        public bool EsProductoPropio { get; set; } = true;
    }
}
