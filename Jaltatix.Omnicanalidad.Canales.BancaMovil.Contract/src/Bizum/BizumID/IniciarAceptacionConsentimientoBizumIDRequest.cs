/*
 * Carries session and consent identifiers, an optional expiry, a usage periodicity with a count, a
 * connection identifier and a list of type/value pairs.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    using System;

    public class IniciarAceptacionConsentimientoBizumIDRequest
    {
        public string NombreUsuario { get; set; }
        public string SessionId { get; set; }
        public string IdConsentimiento { get; set; }
        public DateTime? FechaExpiracion { get; set; }
        public PeriodicidadUsosType TipoPeriodicidadUsos { get; set; }
        /// <summary>
        /// The per-period count is a string, not a number, so parsing and range checks fall to the
        /// consumer.
        /// </summary>
        public string NumeroUsosPorPeriodicidad { get; set; }
        public string IdConexion { get; set; }
        public List<ConsentimientosAceptadosDto> ConsentimientosAceptados { get; set; }
    }
}
