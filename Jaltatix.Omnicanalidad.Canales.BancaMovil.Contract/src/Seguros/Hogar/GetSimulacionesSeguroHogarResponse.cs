using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de la consulta de todas las simulaciones
    /// </summary>
    public class GetSimulacionesSeguroHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Datos básicos de las simulaciones
        /// </summary>
        public IEnumerable<DatosBasicosSimulacionHogar> Simulaciones { get; set; } = default!;
    }
}
