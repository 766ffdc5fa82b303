using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views;
using TorteZa.Core.Models;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The window over a branch's pin on the branches map, written from that map: a marker is titled
    /// with its branch's id, and its window shows the branch's name inside the map's default frame.
    /// </summary>
    public class OficinasInfoWindow : Java.Lang.Object, GoogleMap.IInfoWindowAdapter
    {
        private readonly Context _context;
        private readonly List<Oficina> _oficinas;

        public OficinasInfoWindow(Context context, List<Oficina> oficinas)
        {
            _context = context;
            _oficinas = oficinas;
        }

        public View GetInfoContents(Marker marker)
        {
            var oficina = _oficinas.FirstOrDefault(o => o.Id == marker.Title);
            return oficina == null ? null : new CustomTextView(_context) { Text = oficina.Nombre };
        }

        public View GetInfoWindow(Marker marker) => null;
    }
}
