/*
 * Date range with a TipoPeriodicidad; both bounds are nullable and set independently.
 */
using System;

namespace TorteZa.Core.Models;

public class PerfilConfiguracionPfmFinanzasFiltro
{
    public DateTime? FechaInicio { get; set; }

    public DateTime? FechaFin { get; set; }

    public TipoPeriodicidad Periodicidad { get; set; }
}
