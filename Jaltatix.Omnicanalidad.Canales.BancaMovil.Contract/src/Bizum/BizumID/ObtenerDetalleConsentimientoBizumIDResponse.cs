/*
 * Same paging shape as ObtenerDetalleConexionesBizumIDResponse, without the Resultado flag, with
 * ConsentimientoComercioBizumID records as items.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public class ObtenerDetalleConsentimientoBizumIDResponse : BaseApiResponse
    {
        public int TotalElementos { get; set; }
        public int TotalPaginas { get; set; }
        public bool MasDatos { get; set; }
        public List<ConsentimientoComercioBizumID> ConsentimientosComercios { get; set; }
        public string CodigoError { get; set; }
    }
}
