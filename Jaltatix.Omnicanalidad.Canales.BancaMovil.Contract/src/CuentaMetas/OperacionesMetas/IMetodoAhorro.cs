/*
 * Saving-method contract with a settable Id and Estado and a read-only Tipo of type
 * TipoMetodoAhorro.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public interface IMetodoAhorro
    {
        Guid Id { get; set; }

        TipoMetodoAhorro Tipo { get; }

        EstadoMetodoAhorro Estado { get; set; }
    }
}
