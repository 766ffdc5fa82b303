using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.Devices.Sensors;
using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// The phone's position, as the location services give it: the last known one when there is
    /// one, otherwise a new reading.
    /// </summary>
    public class GeolocatorService : IGeolocatorService
    {
        private static readonly TimeSpan Espera = TimeSpan.FromSeconds(10);

        public async Task<bool> LocationServiceAvailable()
        {
            return await ObtenerLocalizacion() != null;
        }

        /// <summary>Null when the location services give no position.</summary>
        public async Task<MapaPosicion> GetCurrentLocationAsync()
        {
            var localizacion = await ObtenerLocalizacion();
            return localizacion == null ? null : new MapaPosicion { Latitud = localizacion.Latitude, Longitud = localizacion.Longitude };
        }

        private static async Task<Location> ObtenerLocalizacion()
        {
            try
            {
                return await Geolocation.GetLastKnownLocationAsync()
                    ?? await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.High, Espera), CancellationToken.None);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
