using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// List of movement concepts, which clients can offer as filter values through CodigoConcepto
    /// when searching movements.
    /// </summary>
    public class GetConceptosMovimientosResponse : BaseApiResponse
    {
        /// <summary>
        /// lista con los diferentes conceptos asociados a cuentas bancarias.
        /// </summary>
        public IEnumerable<ConceptoCuenta> Conceptos { get; set; }
    }
}
