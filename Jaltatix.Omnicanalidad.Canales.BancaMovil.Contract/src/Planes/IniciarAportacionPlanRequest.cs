/*
 * Starts a plan contribution for the operation identified by this Guid.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class IniciarAportacionPlanRequest
    {
        public Guid IdOperacion { get; set; }
    }
}
