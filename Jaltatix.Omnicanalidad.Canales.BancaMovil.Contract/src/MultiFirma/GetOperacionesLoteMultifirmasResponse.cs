using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// RESPONSE GetOperacionesLoteMultifirmasResponse
    /// </summary>
    public class GetOperacionesLoteMultifirmasResponse : BaseApiResponse
    {
        #region Propiedades

        /// <summary>
        /// Lotes
        /// </summary>
        public IEnumerable<OperacionLoteDto> LotesOperaciones { get; set; }
        #endregion Propiedades
    }
}
