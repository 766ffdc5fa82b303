/*
 * Response listing available consents as Consentimiento items; the list is null until assigned.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public class GetConsentimientosDisponiblesResponse : BaseApiResponse
    {
        public IEnumerable<Consentimiento> Consentimientos { get; set; }
    }
}
