/*
 * Starts a periodic contribution setup for the operation named by this Guid.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class IniciarAltaAportacionPeriodicaRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
