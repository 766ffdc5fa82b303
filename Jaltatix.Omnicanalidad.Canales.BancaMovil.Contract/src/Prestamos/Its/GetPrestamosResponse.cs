/*
 * Wraps the list of PrestamoIts loans in the base response. The collection may be null, and the
 * constructor only forwards to the base one.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Its
{
    public class GetPrestamosResponse : BaseApiResponse
    {
        #region Constructors

        public GetPrestamosResponse() : base()
        {
        }

        #endregion Constructors

        #region Properties

        [DataMember(Name = "Prestamos")]
        public IEnumerable<PrestamoIts> Prestamos { get; set; }

        #endregion Properties
    }
}
