/*
 * Paged, date-filtered consent query that also filters by a list of EstadoConsentimientoBizumID
 * values. Page size and number are plain ints defaulting to 0, and both dates are optional.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    using System;
    using System.Collections.Generic;

    public class ObtenerDetalleConsentimientoBizumIDRequest
    {
        public string SessionId { get; set; }
        public string MovilUsuario { get; set; }
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public int Elementos { get; set; }
        public int Pagina { get; set; }
        public string OrdenarPor { get; set; }
        public TipoOrdenacionBizumID TipoOrdenacion { get; set; }
        public List<EstadoConsentimientoBizumID> EstadosConsentimiento { get; set; }
    }
}
