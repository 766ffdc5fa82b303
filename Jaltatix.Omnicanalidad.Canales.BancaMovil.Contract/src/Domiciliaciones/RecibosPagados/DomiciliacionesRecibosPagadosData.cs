/*
 * One row of the paid receipts list: an optional date and amount, a reference, the issuer, the
 * holder, a state and whether the receipt is returnable.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados
{
    public class DomiciliacionesRecibosPagadosData
    {
        public DateTime? Fecha { get; set; }
        public string ReferenciaRecibo { get; set; }
        public decimal? Importe { get; set; }
        public string NombreEmisorRecibo { get; set; }
        public string TitularDomiciliacion { get; set; }
        public TipoSituacionRecibo Estado { get; set; }
        public bool Retornable { get; set; }
    }
}
