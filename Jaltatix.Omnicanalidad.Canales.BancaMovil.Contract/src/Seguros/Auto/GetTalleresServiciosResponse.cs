/*
 * Response with a Message and the workshop's services as a sequence of Servicios items.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto
{
    public class GetTalleresServiciosResponse
    {
        public string Message { get; set; } = default!;
        public IEnumerable<Servicios> ServiciosTalleres { get; set; } = default!;

    }
}
