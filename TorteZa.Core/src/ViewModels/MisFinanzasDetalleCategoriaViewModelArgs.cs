/*
 * Plain settable container for a category id, period, series type, selected date and a navigation
 * flag, with no logic.
 */
using TorteZa.Core.Models;
using System;

namespace TorteZa.Core.ViewModels;


public class MisFinanzasDetalleCategoriaViewModelArgs
{
public int CategoriaId { get; set; }
public PeriodicidadFinanzas Periodicidad { get; set; }
public MisFinanzasTipoSerieEnum TipoSerie { get; set; }
public DateTime FechaSeleccionada { get; set; }
public bool NavigateMisFinanzas { get; set; }
}
