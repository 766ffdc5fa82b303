using System.Linq;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using TorteZa.Core.Models;

namespace TorteZa.Core.Helpers
{
    /// <summary>
    /// The part of PfmExtensions that reads the signed-in user's categories.
    /// </summary>
    public static partial class PfmExtensions
    {
        /// <summary>
        /// Sets the category of the transaction from the user's categories: a subcategory with its
        /// parent, or a parent alone.
        /// </summary>
        public static PFMTransaccion SetCategories(this PFMTransaccion transaccion)
        {
            var categorias = App.Usuario?.PfmInfo?.Categorias;
            if (categorias == null)
                return transaccion;
            var padre = categorias.FirstOrDefault(c => c.Id == transaccion.IdCategoria && c.IdCategoriaPadre == null);
            if (padre != null)
            {
                transaccion.Categoria = padre;
                transaccion.SubCategoria = null;
                return transaccion;
            }
            foreach (var categoria in categorias)
            {
                var sub = categoria.Subcategorias?.FirstOrDefault(s => s.Id == transaccion.IdCategoria);
                if (sub != null)
                {
                    transaccion.Categoria = categoria;
                    transaccion.SubCategoria = sub;
                    break;
                }
            }
            return transaccion;
        }

        /// <summary>The transaction of the service as the app's model, with its categories set.</summary>
        public static PFMTransaccion SetCategories(this PfmTransaccion transaccion)
        {
            return new PFMTransaccion(transaccion).SetCategories();
        }
    }
}
