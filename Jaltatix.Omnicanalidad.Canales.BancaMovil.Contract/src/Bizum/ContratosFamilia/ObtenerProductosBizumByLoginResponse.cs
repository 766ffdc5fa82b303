/*
 * Returns a list of ProductosBizumByLogin entries, null unless set.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.ContratosFamilia
{
    public class ObtenerProductosBizumByLoginResponse : BaseApiResponse
    {
        public List<ProductosBizumByLogin> ListadoProductosBizum { get; set; }
    }
}
