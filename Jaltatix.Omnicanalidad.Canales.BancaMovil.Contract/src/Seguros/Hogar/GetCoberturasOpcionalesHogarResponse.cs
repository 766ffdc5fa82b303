using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de la consulta de las coberturas opcionales
    /// </summary>
    public class GetCoberturasOpcionalesHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Coberturas opcionales de la vivienda
        /// </summary>
        public IEnumerable<InformacionCoberturasOpcionalesDto> Coberturas { get; set; } = default!;
    }
}
