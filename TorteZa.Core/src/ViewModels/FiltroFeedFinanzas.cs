/*
 * Holds the search criteria for the finances feed: paging offset, text, date and amount ranges,
 * period presets, charge and credit toggles, categories and a total.
 */
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels;

public class FiltroFeedFinanzas
{
    public int Skip { get; set; }
    public string? TextoBusqueda { get; set; }
    public DateTime? FechaDesde { get; set; }
    public DateTime? FechaHasta { get; set; }
    public string? ImporteDesde { get; set; }
    public string? ImporteHasta { get; set; }
    public bool MesActualSeleccionado { get; set; }
    public bool Ultimos90DiasSeleccionado { get; set; }
    public bool MesAnteriorSeleccionado { get; set; }
    public bool AñoActualSeleccionado { get; set; }
    public bool CargoSeleccionado { get; set; }
    public bool AbonoSeleccionado { get; set; }
    public bool ExcluidoDePresupuestoSeleccionado { get; set; }
    public IEnumerable<PfmCategoriaItemViewModel>? CategoriasFiltrado { get; set; }
    public AmountViewModel? Total { get; set; }

    public static FiltroFeedFinanzas CrearFiltroPorDefecto()
    {
        // The budget flag is the negation of the configured Excluido value when the feed
        // configuration is reachable, so Excluido true gives false; any null in the chain gives
        // true.
        return new FiltroFeedFinanzas
        {
            ExcluidoDePresupuestoSeleccionado = (App.Usuario?.Perfil?.Configuracion?.Pfm?.Feed != null) ?!App.Usuario.Perfil.Configuracion.Pfm.Feed.Excluido : true,
            TextoBusqueda = null,
            CategoriasFiltrado = new List<PfmCategoriaItemViewModel>()
        };
    }
}
