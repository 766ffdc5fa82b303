/*
 * Details of a card transfer: its id, orderer, dates, flow and transfer types, origin and
 * destination products, amount, state, commission data, signers and holder.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Consultas
{
    public class ObtenerDetalleOperacionTraspasosTarjetasResponse : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        public string Ordenante { get; set; }
        /// <summary>
        /// Order, operation, signing and expiry dates are nullable, so an operation not yet signed
        /// can leave FechaFirma null.
        /// </summary>
        public DateTime? FechaOrden { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public TipoFlujo TipoFlujo { get; set; }
        public ProductoTraspasoTarjeta Origen { get; set; }
        public ProductoTraspasoTarjeta Destino { get; set; }
        /// <summary>
        /// Importe is non-nullable and reads 0 if unset, while the commission, its percentage and
        /// its minimum are each optional.
        /// </summary>
        public decimal Importe { get; set; }
        public EstadoOperacionTraspasoTarjeta Estado { get; set; }
        public TipoOperacionTraspasoTarjeta TipoOperacionTraspaso { get; set; }
        public decimal? Comision { get; set; }
        public decimal? PorcentajeComision { get; set; }
        public decimal? MinimoComision { get; set; }
        public DateTime? FechaFirma { get; set; }
        public DateTime? FechaCaducidad { get; set; }
        /// <summary>
        /// Firmantes is a single DatosFirma object, not a collection.
        /// </summary>
        public DatosFirma Firmantes { get; set; }
        public string Titular { get; set; }
    }
}
