/*
 * Paged subscription query whose paging and sort fields are all nullable, unlike the BizumID
 * queries, so each can be left out; Estados filters by EstadosOperacionesBizum values.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos
{
    public class ConsultarPagoSuscripcionCobrosDirectosRequest
    {
        public string SessionIdCeca { get; set; }
        public string MovilUsuario { get; set; }
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public int? Elementos { get; set; }
        public int? Pagina { get; set; }
        public string OrdenarPor { get; set; }
        public OrdenacionOperacionesBizum? TipoOrdenacion { get; set; }
        public List<EstadosOperacionesBizum> Estados { get; set; }
    }
}
