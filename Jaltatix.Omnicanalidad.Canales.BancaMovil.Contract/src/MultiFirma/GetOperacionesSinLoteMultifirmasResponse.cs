/*
 * Response listing multisignature operations that are not grouped in a batch, each as a flat
 * OperacionSinLoteDto record.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public class GetOperacionesSinLoteMultifirmasResponse: BaseApiResponse
    {
        #region Propiedades

        /// <summary>
        /// Operaciones
        /// </summary>
        public IEnumerable<OperacionSinLoteDto> Operaciones { get; set; }
        #endregion Propiedades
    }
}
