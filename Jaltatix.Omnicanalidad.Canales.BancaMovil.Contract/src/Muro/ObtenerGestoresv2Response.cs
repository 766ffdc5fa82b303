/*
 * Response listing the current and previous managers, the previous private-banking manager, and
 * the EstaCarterizado flag.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerGestoresv2Response : BaseApiResponse
    {
        public IEnumerable<Gestorv2> Gestores { get; set; }
        public IEnumerable<GestorPrevio> GestoresPrevios { get; set; }
        public string GestorPrevioBancaPrivada { get; set; }
        public bool EstaCarterizado { get; set; }
    }
}
