/*
 * Request carrying a Guid operation id, the same type that SimularAltaCuentaConTuCasaResponse
 * returns.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa
{
    public class IniciarAltaCuentaConTuCasaRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
