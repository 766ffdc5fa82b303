/*
 * Returns a set of appointments and a VerMas flag for more.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System.Collections.Generic;

    public class ObtenerCitasResponse
    {
        public IEnumerable<Cita> Citas { get; set; }
        public bool VerMas { get; set; }
    }
}
