/*
 * Adds a TipoInforme to the inherited date range and periodicity filter.
 */
namespace TorteZa.Core.Models;

public class PerfilConfiguracionPfmFinanzasFiltroGrafica : PerfilConfiguracionPfmFinanzasFiltro
{
    public TipoInformePfm TipoInforme { get; set; }
}
