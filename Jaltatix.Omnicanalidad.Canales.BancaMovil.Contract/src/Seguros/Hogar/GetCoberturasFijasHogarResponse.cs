using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de la consulta de las coberturas fijas
    /// </summary>
    public class GetCoberturasFijasHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Coberturas fijas de la vivienda
        /// </summary>
        public IEnumerable<InformacionCoberturasFijasDto> Coberturas { get; set; } = default!;

        /// <summary>
        /// Resumen coberturas datos fijos
        /// </summary>
        public IEnumerable<InformacionCoberturasFijasDto> ResumenCoberturas { get; set; } = default!;
    }
}
