/*
 * Detail of an internal transfer between two funds. It keeps parallel origin and destination
 * fields for account, fund id, name, commission, ISIN, units, settlement date and manager
 * operation date. Compared with the transfer cancellation detail, it adds the two settlement
 * dates.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    using System;

    public class GetDetalleTraspasoFondosResponse
    {
        public Guid IdOperacion { get; set; }
        public EstadosOperacionFondo? Estado { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public DateTime? FechaCreacion { get; set; }
        public string Ordenante { get; set; }
        public TipoOperacionFondos Operacion { get; set; }
        public TipoTraspaso Tipo { get; set; }
        public decimal Importe { get; set; }
        public string SimboloMoneda { get; set; }
        public string CuentaOrigen { get; set; }
        public string IdFondoOrigen { get; set; }
        public string NombreFondoOrigen { get; set; }
        public string CuentaDestino { get; set; }
        public string IdFondoDestino { get; set; }
        public string NombreFondoDestino { get; set; }
        public decimal ComisionOrigen { get; set; }
        public decimal ComisionDestino { get; set; }
        public string CodigoIsinOrigen { get; set; }
        public string CodigoIsinDestino { get; set; }
        public decimal NumeroParticipacionesOrigen { get; set; }
        public decimal NumeroParticipacionesDestino { get; set; }
        /// <summary>
        /// Settlement and manager dates are non-nullable, so unset values read as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime FechaLiquidacionOrigen { get; set; }
        public DateTime FechaLiquidacionDestino { get; set; }
        public DateTime FechaOperacionGestoraOrigen { get; set; }
        public DateTime FechaOperacionGestoraDestino { get; set; }
        public bool TienePreContrato { get; set; }
        public DatosFirmaDto DatosFirma { get; set; }
    }
}
