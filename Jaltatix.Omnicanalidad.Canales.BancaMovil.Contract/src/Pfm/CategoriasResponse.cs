/*
 * Response that lists PFM categories and is built on BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;
    
    public class CategoriasResponse : BaseApiResponse
    {
        public IEnumerable<PfmCategoria> Categorias { get; set; }
    }
}
