/*
 * Returns the managers as a sequence of Gestor items.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System.Collections.Generic;

    public class ObtenerGestoresResponse
    {
        public IEnumerable<Gestor> Gestores { get; set; }
    }
}
