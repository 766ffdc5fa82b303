/*
 * Saving-method view with a settable Guid Id and Estado, and a Tipo that can only be read.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public interface IMetodoAhorroConsulta
    {
        Guid Id { get; set; }

        TipoMetodoAhorroConsulta Tipo { get; }

        EstadoMetodoDeAhorroConsulta Estado { get; set; }
    }
}
