/*
 * Starts the account opening with a Guid operation id, matching the Guid in
 * SimularAltaCuentaValoresResponse.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores
{
    public class IniciarAltaCuentaValoresRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
