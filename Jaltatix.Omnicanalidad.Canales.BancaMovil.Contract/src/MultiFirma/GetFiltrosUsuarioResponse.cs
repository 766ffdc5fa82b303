/*
 * Filter options for the user: operation groups by title, and the users to choose from.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public class GetFiltrosUsuarioResponse : BaseApiResponse
    {
        public IEnumerable<DatosOperacion> Operaciones { get; set; }
        public IEnumerable<Usuario> Usuarios { get; set; }
    }
}
