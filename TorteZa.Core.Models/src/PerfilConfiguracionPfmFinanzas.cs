/*
 * Finance section settings: visibility and activation flags, the accepted conditions version and
 * date, the current Filtro, one favourite chart and a list of favourite charts.
 */
using System;
using System.Collections.Generic;

namespace TorteZa.Core.Models;

public class PerfilConfiguracionPfmFinanzas
{
    public bool Visible { get; set; }

    public bool Activado { get; set; }

    public string CondicionesAceptadasVersion { get; set; }

    public DateTime? CondicionesAceptadasFecha { get; set; }

    public PerfilConfiguracionPfmFinanzasFiltro Filtro { get; set; }

    public PerfilConfiguracionPfmFinanzasFiltroGrafica GraficaFavorita { get; set; }

    public List<PerfilConfiguracionPfmFinanzasFiltroGrafica> ListadoGraficasFavoritas { get; set; }

    /// <summary>
    /// Nullable, so "never shown" (null) is distinct from version 0.
    /// </summary>
    public int? UltimaVersionCampanaMostrada { get; set; }
}
