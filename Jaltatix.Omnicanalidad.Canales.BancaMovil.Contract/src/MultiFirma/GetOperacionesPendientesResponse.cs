/*
 * Response listing pending operations; each entry extends the base signature operation with a
 * Usuario field.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public class GetOperacionesPendientesResponse : BaseApiResponse
    {
        #region Propiedades

        /// <summary>
        /// Operaciones
        /// </summary>
        public IEnumerable<OperacionPendienteDto> Operaciones { get; set; }
        #endregion Propiedades
    }
}
