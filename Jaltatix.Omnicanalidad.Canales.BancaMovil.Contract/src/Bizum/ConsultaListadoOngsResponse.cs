/*
 * Returns the OngBizum listing, with its own error code and text, on top of BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class ConsultaListadoOngsResponse : BaseApiResponse
    {
 
        public List<OngBizum> ListadoOng { get; set; }
        public string CodigoError { get; set; }
        public string TextoError { get; set; }
    }
}
