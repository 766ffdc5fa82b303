/*
 * Returns the contract strings for recovery, plus the inherited rejection fields.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class GetContratosRecuperarPasswordResponse : BaseApiResponse
    {
        public List<string> Contratos { get; set; }
    }
}
