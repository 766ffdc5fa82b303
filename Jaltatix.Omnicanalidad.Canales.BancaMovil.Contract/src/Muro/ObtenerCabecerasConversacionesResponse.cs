/*
 * Returns a set of conversation headers together with a VerMas flag for loading more.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System.Collections.Generic;

    public class ObtenerCabecerasConversacionesResponse
    {
        public IEnumerable<CabeceraConversaciones> CabeceraConversaciones { get; set; }
        public bool VerMas { get; set; }
    }
}
