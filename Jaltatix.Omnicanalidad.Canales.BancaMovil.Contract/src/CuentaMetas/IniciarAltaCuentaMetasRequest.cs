/*
 * Request whose only data is the Guid that identifies the operation.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    public class IniciarAltaCuentaMetasRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
