/*
 * Describes one paid receipt: account, date, number, amount and currency, service and subscriber
 * references, concept texts, and the names of the holder, issuer and ordering entity.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados
{
    public class DetalleRecibosPagadosResponse 
    {
        public string CuentaCCCRecibo { get; set; }
        /// <summary>
        /// FechaRecibo is non-nullable, unlike ImporteRecibo, so an unset date reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime FechaRecibo { get; set; }
        public string NumeroRecibo { get; set; }
        public decimal? ImporteRecibo { get; set; }
        public string Moneda { get; set; }
        public string NumeroServicio { get; set; }
        public string ReferenciaAbonado { get; set; }
        public string Concepto { get; set; }
        public string NombreTitularRecibo { get; set; }
        public string NombreEmisorRecibo { get; set; }
        public string NombreEntidadOrdenante { get; set; }
        public string LineasConcepto { get; set; }
        public string ReferenciaDomiciliacion { get; set; }
    }
}
