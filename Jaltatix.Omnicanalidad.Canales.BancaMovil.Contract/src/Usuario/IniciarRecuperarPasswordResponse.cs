/*
 * Returns contract strings plus the inherited rejection fields, as
 * GetContratosRecuperarPasswordResponse does.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class IniciarRecuperarPasswordResponse : BaseApiResponse
    {
        public List<string> Contratos { get; set; }
    }
}
