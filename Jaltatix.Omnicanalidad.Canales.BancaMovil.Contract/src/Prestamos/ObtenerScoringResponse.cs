using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Scoring result; Status tells whether the application was accepted and RejectedReasons gives
    /// the causes when it was not.
    /// </summary>
    public class ObtenerScoringResponse : BaseApiResponse
    {
        public StatusExpediente Status { get; set; }
        public string RejectedReasons { get; set; }
        public ClienteDto Cliente { get; set; }
        public ProductoDto Producto { get; set; }
        public List<TramoDto> Tramos { get; set; }
        /// <summary>
        /// Solo se usará en la demo, no generado por el ESB.
        /// </summary>
        public string Limites { get; set; }
        /// <summary>
        /// Solo se usará en la demo, no generado por el ESB.
        /// </summary>
        public string Informacion { get; set; }
    }
}
