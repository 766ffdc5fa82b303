/*
 * Holds the other-bank product data shown for a movement: bank logo, product number, alias and
 * product type. Create copies these four values from the Movimiento, and each setter raises change
 * notification through SetProperty.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels.PFM
{
    public class PfmParcialInfoOtrosBancosViewModel: ParcialBaseViewModel
    {
        /// <summary>
        /// The string fields start empty rather than null until Create or a binding sets them.
        /// </summary>
        private string _logoBanco = string.Empty;
        
        private string _numeroProducto = string.Empty;
        private string _nombreProducto = string.Empty;
        private TipoProducto _tipoProducto;
        

        public string LogoBanco
        {
            get { return _logoBanco; }
            set
            {
                SetProperty(ref _logoBanco, value);
            }
        }
        
        public string NumeroProducto
        {
            get { return _numeroProducto; }
            set
            {
                SetProperty(ref _numeroProducto, value);
            }
        }

        public TipoProducto TipoProducto
        {
            get => _tipoProducto;
            set => SetProperty(ref _tipoProducto, value);
        }

        public string NombreProducto
        {
            get { return _nombreProducto; }
            set
            {
                SetProperty(ref _nombreProducto, value);
            }
        }
        
        public static PfmParcialInfoOtrosBancosViewModel Create(Movimiento movimiento)
        {
            // The product alias fills NombreProducto, and the other-bank product type fills
            // TipoProducto.
            return new PfmParcialInfoOtrosBancosViewModel()
            {
                NumeroProducto = movimiento.NumeroProducto,
                LogoBanco = movimiento.LogoBancoProducto,
                NombreProducto = movimiento.AliasProducto,
                TipoProducto = movimiento.TipoProductoOtroBanco
            };
        }
    }
}
