/*
 * Page of OperacionPagoSuscripcionCobrosDirectos items with total elements, total pages, a
 * MasDatos flag and an error code, extending BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos
{
    public class ConsultarPagoSuscripcionCobrosDirectosResponse : BaseApiResponse
    { 
        public int TotalElementos { get; set; }
        public int TotalPaginas { get; set; }
        public bool MasDatos { get; set; }        
        public List<OperacionPagoSuscripcionCobrosDirectos> OperacionesPagoSuscripcion { get; set; }
        public string CodigoError { get; set; }
    }
}
