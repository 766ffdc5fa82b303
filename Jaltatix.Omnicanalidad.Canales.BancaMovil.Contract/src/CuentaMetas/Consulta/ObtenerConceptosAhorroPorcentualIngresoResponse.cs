/*
 * Response listing percentage-saving income concepts, each with an integer id and a concept name.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class ObtenerConceptosAhorroPorcentualIngresoResponse : BaseApiResponse
    {
        public IEnumerable<ConceptosAhorroPorcentualIngreso> ConceptosAhorroPorcentualIngreso { get; set; }
    }

    /// <summary>
    /// Single concept entry; its id is an int, whereas Retirada uses a Guid id.
    /// </summary>
    public class ConceptosAhorroPorcentualIngreso
    {
        /// <summary>
        /// Id del registro
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Nombre del concepto.
        /// </summary>
        public string NombreConcepto { get; set; }
    }
}
