/*
 * Lists countries. Each entry is an instance of the Pais class declared below, holding an ISO code
 * and a name.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class GetPaisesResponse
    {
        public IEnumerable<Pais> Paises { get; set; }
    }

    public class Pais
    {
        public string CodigoIso { get; set; }

        public string Nombre { get; set; }

    }
}
