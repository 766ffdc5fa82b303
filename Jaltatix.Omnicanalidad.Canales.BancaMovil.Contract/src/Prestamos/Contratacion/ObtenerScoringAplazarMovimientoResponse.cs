using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Contratacion
{
    /// <summary>
    /// Scoring result used for deferring a movement; Limites and Informacion are never serialised
    /// by Json.NET.
    /// </summary>
    public class ObtenerScoringAplazarMovimientoResponse : BaseApiResponse
    {
        public ClienteDto Cliente { get; set; }
        public ProductoDto Producto { get; set; }
        public List<TramoDto> Tramos { get; set; }
        /// <summary>
        /// Solo se usará en la demo, no generado por el ESB.
        /// </summary>
        [JsonIgnore]
        public string Limites { get; set; }
        /// <summary>
        /// Solo se usará en la demo, no generado por el ESB.
        /// </summary>
        [JsonIgnore]
        public string Informacion { get; set; }
    }
}
