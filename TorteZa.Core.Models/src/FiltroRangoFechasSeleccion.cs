/*
 * Pairs a Texto string with a TipoFiltroRangoFechas value in Tipo.
 */
namespace TorteZa.Core.Models;

public class FiltroRangoFechasSeleccion
{
    public string Texto { get; set; }

    public TipoFiltroRangoFechas Tipo { get; set; }

    public FiltroRangoFechasSeleccion()
    {
    }
}
