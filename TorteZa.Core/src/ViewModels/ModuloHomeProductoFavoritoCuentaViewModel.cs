/*
 * Favourite-product tile for an account. It reports CUENTA as its product type and keeps the
 * account model, promotion text, discreet amount and commands as bindable state. Setting
 * ProductoFavorito also notifies EsProductoOtroBanco so bound views re-read it. The commands
 * receive the CuentaManagerModel and are assigned by the owner, so the tile passes its account to
 * actions it does not define.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ModuloHomeProductoFavoritoCuentaViewModel : ModuloHomeProductoFavoritoViewModel
    {
        /// <summary>
        /// Fixed product type, which lets code that works with the base class tell account tiles
        /// from card tiles.
        /// </summary>
        public override TipoProducto TipoProducto => TipoProducto.CUENTA;

        /// <summary>
        /// Marks the account as a "con tu casa" account, whose promotion amount and description are
        /// held in the two properties below.
        /// </summary>
        private bool _esCuentaConTuCasa;
        public bool EsCuentaConTuCasa
        {
            get { return _esCuentaConTuCasa; }
            set { SetProperty(ref _esCuentaConTuCasa, value); }
        }

        private string _CantidadPromocionCuentaConTuCasa;
        public string CantidadPromocionCuentaConTuCasa
        {
            get { return _CantidadPromocionCuentaConTuCasa; }
            set { SetProperty(ref _CantidadPromocionCuentaConTuCasa, value); }
        }

        private string _PromoCuentaConTuCasaDesc;
        public string PromoCuentaConTuCasaDesc
        {
            get { return _PromoCuentaConTuCasaDesc; }
            set { SetProperty(ref _PromoCuentaConTuCasaDesc, value); }
        }

        private CuentaManagerModel _productoFavorito;
        public CuentaManagerModel ProductoFavorito
        {
            get { return _productoFavorito; }
            set
            {
                // SetProperty runs first, so the extra notification below follows the new value
                // being stored.
                SetProperty(ref _productoFavorito, value);
                // Raised on every assignment, even when SetProperty found no change; the property
                // it names is a constant false here.
                RaisePropertyChanged(nameof(EsProductoOtroBanco));
            }
        }

        private IMvxAsyncCommand<CuentaManagerModel> _tarjetaSeleccionadaCommand;
        public IMvxAsyncCommand<CuentaManagerModel> TarjetaSeleccionadaCommand
        {
            get { return _tarjetaSeleccionadaCommand; }
            set { SetProperty(ref _tarjetaSeleccionadaCommand, value); }
        }

        private IMvxAsyncCommand<CuentaManagerModel> _verDetalleProductoCommand;
        public IMvxAsyncCommand<CuentaManagerModel> VerDetalleProductoCommand
        {
            get { return _verDetalleProductoCommand; }
            set { SetProperty(ref _verDetalleProductoCommand, value); }
        }

        public bool EsProductoOtroBanco => false;

        /// <summary>
        /// Masked amount text for discreet mode; ImporteDiscretoVisible is set separately and
        /// decides whether it is shown.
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
