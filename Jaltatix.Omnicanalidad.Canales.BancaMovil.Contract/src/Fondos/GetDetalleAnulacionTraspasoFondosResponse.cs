/*
 * Detail of an internal fund transfer cancellation. It keeps paired origin and destination fields
 * for account, fund id, name, ISIN, commission, units and manager operation date. Estado and the
 * creation and operation dates are nullable. The manager dates are plain DateTime and read as
 * DateTime.MinValue when unset.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    using System;

    public class GetDetalleAnulacionTraspasoFondosResponse
    {
        public Guid IdOperacion { get; set; }
        public EstadosOperacionFondo? Estado { get; set; }
        public DateTime? FechaCreacion { get; set; }
        public string Ordenante { get; set; }
        public TipoOperacionFondos Operacion { get; set; }
        public TipoTraspaso Tipo { get; set; }
        public decimal Importe { get; set; }
        public string SimboloMoneda { get; set; }
        public string CuentaOrigen { get; set; }
        public string IdFondoOrigen { get; set; }
        public decimal ComisionOrigen { get; set; }
        public string NombreFondoOrigen { get; set; }
        public string CodigoIsinOrigen { get; set; }
        public string CuentaDestino { get; set; }
        public string IdFondoDestino { get; set; }
        public string NombreFondoDestino { get; set; }
        public decimal ComisionDestino { get; set; }
        public string CodigoIsinDestino { get; set; }
        public DateTime? FechaOperacion { get; set; }
        /// <summary>
        /// Units on each side are decimals, so fractional units are kept.
        /// </summary>
        public decimal NumeroParticipacionesOrigen { get; set; }
        public decimal NumeroParticipacionesDestino { get; set; }
        public DateTime FechaOperacionGestoraOrigen { get; set; }
        public DateTime FechaOperacionGestoraDestino { get; set; }
        public bool TienePreContrato { get; set; }
        public DatosFirmaDto DatosFirma { get; set; }
    }
}
