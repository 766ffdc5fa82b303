using TorteZa.Core.Managers;
using System;
using System.Text.Json.Serialization;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Plain data object carrying the details of a bill between screens; the summary screen reads
    /// Importe, FechaStr, Emisor, NumeroCuenta, NumeroRecibo, Titular and ReferenciaRecibo.
    /// </summary>
    public class DevolucionReciboInfoViewModel
    {
        public DevolucionReciboInfoViewModel() { }

        /// <summary>
        /// NUMERO DE CUENTA ASOCIADA
        /// </summary>
        public string NumeroCuenta { get; set; }
        /// <summary>
        /// ALIAS DE LA CUENTA ASOCIADA
        /// </summary>
        public string AliasCuenta { get; set; }
        /// <summary>
        /// NUMERO DE RECIBO
        /// </summary>
        public string NumeroRecibo { get; set; }
        /// <summary>
        /// NUMERO DE SERVICIO
        /// </summary>
        public string NumeroServicio { get; set; }
        /// <summary>
        /// REFERENCIA DE ABONO
        /// </summary>
        public string ReferenciaAbonado { get; set; }
        /// <summary>
        /// IMPORTE DECIMAL
        /// </summary>
        public decimal? AmountImporte { get; set; }
        /// <summary>
        /// IMPORTE (AmountViewModel)
        /// </summary>
        public AmountViewModel Importe { get; set; }
        /// <summary>
        /// IMPORTE STRING
        /// </summary>
        public string ImporteStr { get; set; }
        /// <summary>
        /// CONCEPTO DEL RECIBO
        /// </summary>
        public string Concepto { get; set; }
        /// <summary>
        /// ENTIDAD ORDENANTE
        /// </summary>
        public string EntidadOrdenante { get; set; }
        /// <summary>
        /// FECHA DE COBRO
        /// </summary>
        public DateTime Fecha { get; set; }
        /// <summary>
        /// FECHA DE COBRO STRING
        /// </summary>
        public string FechaStr { get; set; }
        /// <summary>
        /// FECHA DEL ÚLTIMO RECIBO
        /// </summary>
        public DateTime? FechaUltimoRecibo { get; set; }
        /// <summary>
        /// REFERENCIA DE RECIBO
        /// </summary>
        public string ReferenciaRecibo { get; set; }
        /// <summary>
        /// REFERENCIA DE DOMICILIACIÓN
        /// </summary>
        public string ReferenciaDomiciliacion { get; set; }
        /// <summary>
        /// TITULAR DEL RECIBO
        /// </summary>
        public string Titular { get; set; }
        /// <summary>
        /// EMISOR DEL RECIBO
        /// </summary>
        public string Emisor { get; set; }

        /// <summary>
        /// Identifier of the operation as a string; no format is enforced here.
        /// </summary>
        public string IdOperacion { get; set; }
    }
}
