/*
 * Lists summaries of saved dental simulations; the list is nullable and may be null.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion
{
    public class GetSimulacionesSeguroDentalResponse : BaseApiResponse
    {
        public IEnumerable<DatosBasicosSimulacionSeguroDental>? Simulaciones { get; set; }
    }
}
