/*
 * Paged, date-filtered query for the connections of one consent. Either nullable date bound may be
 * left out, Elementos and Pagina are ints defaulting to 0, and OrdenarPor with TipoOrdenacion sets
 * the sort.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    using System;

    public class ObtenerDetalleConexionesBizumIDRequest
    {
        public string SessionId { get; set; }
        public string MovilUsuario { get; set; }
        public string IdConsentimiento { get; set; }
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public int Elementos { get; set; }
        public int Pagina { get; set; }
        public string OrdenarPor { get; set; }
        public TipoOrdenacionBizumID TipoOrdenacion { get; set; }
    }
}
