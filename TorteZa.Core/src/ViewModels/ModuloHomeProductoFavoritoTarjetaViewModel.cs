/*
 * Favourite-product tile for a card. It reports TARJETA as its product type and keeps the spent
 * amount, limit, balance visibility, switched-off state, card text and discreet amount as bindable
 * values. The owning view-model fills every one of them and assigns the commands, which receive
 * the TarjetaManagerModel. Unlike the account tile, setting ProductoFavorito raises no extra
 * notifications, and EsAgregacion is a constant false that never notifies.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ModuloHomeProductoFavoritoTarjetaViewModel : ModuloHomeProductoFavoritoViewModel
    {
        /// <summary>
        /// Fixed product type, which lets code that works with the base class tell card tiles from
        /// account tiles.
        /// </summary>
        public override TipoProducto TipoProducto => TipoProducto.TARJETA;

        /// <summary>
        /// Credit flag, stored as given and not derived from ProductoFavorito.
        /// </summary>
        private bool _esTarjetaCredito;
        public bool EsTarjetaCredito
        {
            get { return _esTarjetaCredito; }
            set { SetProperty(ref _esTarjetaCredito, value); }
        }

        /// <summary>
        /// Spent and limit amounts are separate AmountViewModel instances, and no relation between
        /// them is enforced here.
        /// </summary>
        private AmountViewModel _gastado;
        public AmountViewModel Gastado
        {
            get { return _gastado; }
            set { SetProperty(ref _gastado, value); }
        }

        private AmountViewModel _limite;
        public AmountViewModel Limite
        {
            get { return _limite; }
            set { SetProperty(ref _limite, value); }
        }

        /// <summary>
        /// Balance visibility is independent of ImporteDiscretoVisible; each is set on its own.
        /// </summary>
        private bool _saldoVisible;
        public bool SaldoVisible
        {
            get { return _saldoVisible; }
            set { SetProperty(ref _saldoVisible, value); }
        }

        /// <summary>
        /// Switched-off state of the card, stored and notified like the other flags.
        /// </summary>
        bool tarjetaApagada;
        public bool TarjetaApagada
        {
            get { return tarjetaApagada; }
            set { SetProperty(ref tarjetaApagada, value); }
        }

        private TarjetaManagerModel _productoFavorito;
        public TarjetaManagerModel ProductoFavorito
        {
            get { return _productoFavorito; }
            set { SetProperty(ref _productoFavorito, value); }
        }

        /// <summary>
        /// Both commands take the card model, so one handler can serve every card tile.
        /// </summary>
        private IMvxAsyncCommand<TarjetaManagerModel> _tarjetaSeleccionadaCommand;
        public IMvxAsyncCommand<TarjetaManagerModel> TarjetaSeleccionadaCommand
        {
            get { return _tarjetaSeleccionadaCommand; }
            set { SetProperty(ref _tarjetaSeleccionadaCommand, value); }
        }

        private IMvxAsyncCommand<TarjetaManagerModel> _verDetalleProductoCommand;
        public IMvxAsyncCommand<TarjetaManagerModel> VerDetalleProductoCommand
        {
            get { return _verDetalleProductoCommand; }
            set { SetProperty(ref _verDetalleProductoCommand, value); }
        }


        public bool EsAgregacion  => false;

        /// <summary>
        /// Card text, stored as given.
        /// </summary>
        private string _Plastico;
        public string Plastico
        {
            get { return _Plastico; }
            set { SetProperty(ref _Plastico, value); }
        }

        /// <summary>
        /// Masked amount text for discreet mode; ImporteDiscretoVisible decides whether it is
        /// shown.
        /// </summary>
        private string _importeDiscreto;
        public string ImporteDiscreto
        {
            get { return _importeDiscreto; }
            set { SetProperty(ref _importeDiscreto, value); }
        }

        private bool _ImporteDiscretoVisible;

        public bool ImporteDiscretoVisible
        {
            get { return _ImporteDiscretoVisible; }
            set { SetProperty(ref _ImporteDiscretoVisible, value); }
        }
    }
}
