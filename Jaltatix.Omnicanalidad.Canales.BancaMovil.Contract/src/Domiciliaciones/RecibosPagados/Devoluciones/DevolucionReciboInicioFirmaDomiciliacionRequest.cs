/*
 * Requests the start of signing a paid-receipt return; four of its fields are required for
 * validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones
{
    public class DevolucionReciboInicioFirmaDomiciliacionRequest
    {
        /// <summary>
        /// By default Required rejects null, empty and whitespace-only strings, so each of these
        /// three string fields must carry text.
        /// </summary>
        [Required]
        public string NumeroServicio { get; set; }
        [Required]
        public string ReferenciaAbonado { get; set; }
        [Required]
        public string NumeroRecibo { get; set; }
        /// <summary>
        /// On a decimal? Required rejects only null, so an Importe of 0 still passes validation.
        /// </summary>
        [Required]
        public decimal? Importe { get; set; }
        public string CuentaCargoIBAN { get; set; }
        public string ReferenciaRecibo { get; set; }
        public DateTime? FechaCargo { get; set; }
        public string TitularDomiciliacion { get; set; }
        public string Emisora { get; set; }
        public string Concepto { get; set; }
        public DateTime? FechaUltimoRecibo { get; set; }
        public bool EsSimulacion { get; set; }
        public string ReferenciaDomiciliacion { get; set; }
    }
}
