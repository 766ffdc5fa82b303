using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    /// <summary>
    /// Respuesta de obtener los titulares de un contrato
    /// </summary>
    public class GetTitularesContratoResponse : BaseApiResponse
    {
        /// <summary>
        /// Lista de titulares del contrato
        /// </summary>
        public IEnumerable<TitularContrato> Titulares { get; set; }
    }
}
