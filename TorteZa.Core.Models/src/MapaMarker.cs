/*
 * Map marker with coordinates, a selection flag and text; Posicion derives a MapaPosicion from
 * them.
 */
namespace TorteZa.Core.Models;

public class MapaMarker
{
    public string Id { get; set; }

    public double Latitud { get; set; }

    public double Longitud { get; set; }

    public bool Seleccionado { get; set; }

    public string Titulo { get; set; }

    public string Descripcion { get; set; }

    /// <summary>
    /// Built anew on every read, so changes to the returned object never reach this marker.
    /// </summary>
    public MapaPosicion Posicion => new MapaPosicion
    {
        Latitud = Latitud,
        Longitud = Longitud
    };

    public MapaMarker()
    {
    }
}
