/*
 * Pairs PFM products with their matching card or account models and builds one view model per
 * matched pair. PFM products that have no match are dropped, and the output keeps the order of
 * pfmProductos.
 */
using System.Collections.Generic;
using System.Linq;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.Helpers
{
    public static class MisFinanzasHelper
    {
        /// <summary>
        /// A card matches when its Pan equals the product's IdProductoInterno, and the first such
        /// card wins if several share it.
        /// </summary>
        public static IEnumerable<PfmProductoViewModel> CreatePfmProductosTarjetasViewModel(IEnumerable<PFMProducto> pfmProductos, IEnumerable<TarjetaManagerModel> productosViewModel)
        {
            var result = new List<PfmProductoViewModel>();

            foreach (var pfmProducto in pfmProductos)
            {
                var productoViewModelFinanciero = productosViewModel.FirstOrDefault(prod => pfmProducto.IdProductoInterno == prod.Pan);
                if (productoViewModelFinanciero != null)
                {
                    result.Add(PfmProductoViewModel.CreateTarjetaFrom(pfmProducto, productoViewModelFinanciero));
                }
            }

            return result;
        }

        /// <summary>
        /// Applies the same pairing to accounts, matching IdProductoInterno to IdInternoCuenta.
        /// Every lookup scans the whole model list, so the work grows with the product of both list
        /// sizes.
        /// </summary>
        public static IEnumerable<PfmProductoViewModel> CreatePfmProductosCuentasViewModel(IEnumerable<PFMProducto> pfmProductos, IEnumerable<CuentaManagerModel> productosViewModel)
        {
            var result = new List<PfmProductoViewModel>();

            foreach (var pfmProducto in pfmProductos)
            {
                var productoViewModelFinanciero = productosViewModel.FirstOrDefault(prod => pfmProducto.IdProductoInterno == prod.IdInternoCuenta);
                if (productoViewModelFinanciero != null)
                {
                    result.Add(PfmProductoViewModel.CreateCuentaFrom(pfmProducto, productoViewModelFinanciero));
                }
            }

            return result;
        }
    }
}
