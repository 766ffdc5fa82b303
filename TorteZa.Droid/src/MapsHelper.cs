using System.Globalization;
using Android.App;
using TorteZa.Core.Models;

namespace TorteZa.Droid
{
    /// <summary>
    /// The map pins of the branches and ATMs, written from the map screens: the pin of a category is
    /// the drawable that the filters' converter names for it.
    /// </summary>
    public static class MapsHelper
    {
        public static int GetMarkerDrawableForOficina(TipoMapaCategoria categoria)
        {
            var nombre = (string)new FilterTypeToDrawableNameConverter().Convert(categoria, typeof(string), null, CultureInfo.CurrentCulture);
            return Application.Context.Resources.GetIdentifier(nombre, "drawable", Application.Context.PackageName);
        }
    }
}
