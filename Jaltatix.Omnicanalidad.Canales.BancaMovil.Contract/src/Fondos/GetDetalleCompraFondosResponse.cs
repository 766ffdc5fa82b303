/*
 * Holds the answer as plain data with no logic. It has the same fields as
 * GetDetalleAnulacionCompraFondosResponse plus Creador. Importe, Comision and
 * NumeroParticipaciones are decimal, so they keep exact decimal values.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class GetDetalleCompraFondosResponse
    {
        public string CuentaOrigen { get; set; }
        public DatosFirmaDto DatosFirma { get; set; }
        public Guid IdOperacion { get; set; }
        public decimal Importe { get; set; }
        public EstadosOperacionFondo Estado { get; set; }
        public TipoOperacionFondos Operacion { get; set; }
        public string Ordenante { get; set; }
        public string SimboloMoneda { get; set; }
        public bool TienePreContrato { get; set; }
        /// <summary>
        /// These dates are non-nullable, so unset ones read as DateTime.MinValue.
        /// FechaOperacionGestora is a date separate from FechaOperacion.
        /// </summary>
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaOperacion { get; set; }
        public decimal Comision { get; set; }
        public string CodigoIsin { get; set; }
        public decimal NumeroParticipaciones { get; set; }
        public string Creador { get; set; }
        public string IdFondo { get; set; }
        public string NombreFondo { get; set; }
        public DateTime FechaOperacionGestora { get; set; }
    }
}
