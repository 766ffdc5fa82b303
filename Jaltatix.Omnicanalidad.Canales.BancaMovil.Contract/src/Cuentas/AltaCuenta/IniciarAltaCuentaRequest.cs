/*
 * Request whose only data is the Guid that identifies the operation.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta
{
    public class IniciarAltaCuentaRequest
    {
        public System.Guid IdOperacion { get; set; }
    }
}
