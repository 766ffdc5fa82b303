using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    public class MapsService : IMapsService
    {
        /// <summary>
        /// Opens the phone's maps app at the office, labelled with its name.
        /// </summary>
        public void OpenMap(Oficina oficina)
        {
            Map.OpenAsync(new Location(oficina.Latitud, oficina.Longitud), new MapLaunchOptions { Name = oficina.Nombre });
        }
    }
}
