using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de la consulta de las coberturas del seguro
    /// </summary>
    public class GetCoberturasSeguroHogarResponse : BaseApiResponse
    {
        /// <summary>
        /// Coberturas del seguro
        /// </summary>
        public IEnumerable<string>? Coberturas { get; set; }
    }
}
