/*
 * Paged answer with a Resultado flag, total elements and pages, a MasDatos flag, an error code and
 * a Conexiones list that stays null unless set.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public class ObtenerDetalleConexionesBizumIDResponse : BaseApiResponse
    {
        public bool Resultado { get; set; }
        public int TotalElementos { get; set; }
        public int TotalPaginas { get; set; }
        public bool MasDatos { get; set; }
        public List<ConexionesBizumID> Conexiones { get; set; }
        public string CodigoError { get; set; }
    }
}
