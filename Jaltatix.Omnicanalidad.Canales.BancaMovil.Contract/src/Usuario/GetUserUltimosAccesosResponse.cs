/*
 * Returns the user's recent access records with the inherited rejection fields.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetUserUltimosAccesosResponse:BaseApiResponse
    {
        public IEnumerable<UserInfoAcceso> Accesos { get; set; }
    }
}
