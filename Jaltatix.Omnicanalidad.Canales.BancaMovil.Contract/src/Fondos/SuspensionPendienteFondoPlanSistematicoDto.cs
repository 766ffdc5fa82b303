/*
 * Effective date of a pending suspension; it is nullable, so it may be absent.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class SuspensionPendienteFondoPlanSistematicoDto
    {
        public DateTime? FechaEfecto { get; set; }
    }
}
