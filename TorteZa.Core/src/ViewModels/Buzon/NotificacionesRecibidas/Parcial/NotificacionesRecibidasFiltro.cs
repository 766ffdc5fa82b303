/*
 * Filter state for received notifications: an optional date range plus three preset flags. Nothing
 * here makes the flags exclusive or ties them to the dates.
 */
using System;

namespace TorteZa.Core.ViewModels.Buzon.NotificacionesRecibidas.Parcial;

public class NotificacionesRecibidasFiltro
{
    public DateTime? FechaDesde { get; set; }
    public DateTime? FechaHasta { get; set; }
    public bool Ultimos30DiasSeleccionado { get; set; }
    public bool MesAnteriorSeleccionado { get; set; }
    public bool MesActualSeleccionado { get; set; }
}
