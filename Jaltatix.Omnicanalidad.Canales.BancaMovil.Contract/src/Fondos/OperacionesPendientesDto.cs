/*
 * Holds one pending fund order as settable properties with no behaviour; identifiers and the
 * currency symbol are strings, and only the two transfer-request figures are nullable.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// An order on a fund position that is not settled yet.
    /// </summary>
    public class OperacionesPendientesDto
    {
        public string IdMovimiento { get; set; }
        public string IdFondo { get; set; }
        public string Cuenta { get; set; }
        public string Operacion { get; set; }
        public DateTime FechaOrden { get; set; }
        public DateTime FechaOperacion { get; set; }
        public string Isin { get; set; }
        public string NombreFondo { get; set; }
        public string NombreAbreviado { get; set; }
        public string IsinDestino { get; set; }
        public string NombreFondoDestino { get; set; }
        public string NombreFondoDestinoOrigenEnTraspasoAbreviado { get; set; }
        public decimal Importe { get; set; }
        public string SimboloMoneda { get; set; }
        /// <summary>
        /// Both transfer-request figures are nullable, so null means not supplied while zero is a
        /// real value; Importe, by contrast, always has a value and defaults to zero.
        /// </summary>
        public decimal? ParticipacionesSolicitudTraspaso { get; set; }
        public decimal? ImporteValoradoParticipacionesSolicitudTraspaso { get; set; }
    }
}
