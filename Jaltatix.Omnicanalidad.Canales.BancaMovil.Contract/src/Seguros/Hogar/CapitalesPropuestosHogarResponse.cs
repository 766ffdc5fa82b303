using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de la consulta de los capitales propuestos a asegurar dado los datos de la vivienda
    /// </summary>
    public class CapitalesPropuestosHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Continente propuesto para el seguro
        /// </summary>
        public decimal? ContinentePropuesto { get; set; }

        /// <summary>
        /// Mobiliario propuesto para el seguro
        /// </summary>
        public decimal? MobiliarioPropuesto { get; set; }

        /// <summary>
        /// Error del servicio
        /// </summary>
        public IEnumerable<ItemError>? Errores { get; set; }
    }
}
