/*
 * Starts a periodic contribution suspension for the operation with this Guid.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class IniciarSuspensionAportacionPeriodicaRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
