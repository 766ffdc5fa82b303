/*
 * Detail of a fund sale: source account and fund, ISIN, amount and currency symbol, commission,
 * withholding, units, manager operation date and signature data. It holds the same members as the
 * sale-cancellation detail, with only their order differing.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    using System;

    public class GetDetalleVentaFondosResponse
    {
        public Guid IdOperacion { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public DateTime? FechaCreacion { get; set; }
        public EstadosOperacionFondo? Estado { get; set; }
        public TipoOperacionFondos Operacion { get; set; }
        public TipoReembolso Tipo { get; set; }
        public string Ordenante { get; set; }
        public decimal Importe { get; set; }
        public string SimboloMoneda { get; set; }
        public string CuentaOrigen { get; set; }
        public string NombreFondo { get; set; }
        public string IdFondo { get; set; }
        public string CodigoIsin { get; set; }
        public decimal Comision { get; set; }
        public decimal NumeroParticipaciones { get; set; }
        public decimal Retencion { get; set; }
        public DateTime FechaOperacionGestora { get; set; }
        public DatosFirmaDto DatosFirma { get; set; }
    }
}
