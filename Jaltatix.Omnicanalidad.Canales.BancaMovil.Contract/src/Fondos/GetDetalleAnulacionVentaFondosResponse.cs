/*
 * Detail of a fund sale cancellation: one source account and fund with its ISIN, amount and
 * currency symbol, withholding, commission, units, manager operation date and signature data.
 * State and the creation and operation dates are nullable; FechaOperacionGestora is not.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    using System;

    public class GetDetalleAnulacionVentaFondosResponse
    {
        public Guid IdOperacion { get; set; }
        public EstadosOperacionFondo? Estado { get; set; }
        public DateTime? FechaCreacion { get; set; }
        public TipoOperacionFondos Operacion { get; set; }
        public TipoReembolso Tipo { get; set; }
        public string Ordenante { get; set; }
        public decimal Importe { get; set; }
        public string SimboloMoneda { get; set; }
        public string CuentaOrigen { get; set; }
        public string NombreFondo { get; set; }
        public string IdFondo { get; set; }
        public string CodigoIsin { get; set; }
        public decimal Retencion { get; set; }
        public decimal Comision { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public decimal NumeroParticipaciones { get; set; }
        public DateTime FechaOperacionGestora { get; set; }
        public DatosFirmaDto DatosFirma { get; set; }
    }
}
