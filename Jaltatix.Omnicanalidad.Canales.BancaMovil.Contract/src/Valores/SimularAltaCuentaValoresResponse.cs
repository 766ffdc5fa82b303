/*
 * Returns the Guid operation id, Guid.Empty if unset, for the later start request.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    public class SimularAltaCuentaValoresResponse : BaseApiResponse
    {
        public Guid Operacion { get; set; }
    } 
}
