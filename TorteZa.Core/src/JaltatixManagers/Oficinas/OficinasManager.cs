/*
 * Locates the device and looks up nearby bank offices, turning the service's office records into
 * the app's Oficina map model. GetPosition keeps the last fix in _location with an expiry time in
 * _lastTimeGPSRequested, so repeated calls on this instance reuse the fix inside the polling
 * window. GetOficinasPorArea and GetOficinasMasCercanas each build a request from coordinates and
 * pass the service call through GetDataNoCacheJaltatix. They then send the returned
 * ListadoOficinas to MapListadoOficinas, which splits each office's second address line into city
 * and postal code and collects its phone numbers.
 */
using TorteZa.Core.Models;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using TorteZa.Core.Services;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas;
using TorteZa.Core.Services.Jaltatix.Oficinas;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.JaltatixManagers.Oficinas
{
    public class OficinasManager : IOficinasManager
    {
        private MapaPosicion _location;
        /// <summary>
        /// Despite its name, this holds the time after which the cached fix expires, not when it
        /// was requested. MinValue makes the first call always fetch a fix.
        /// </summary>
        private DateTime _lastTimeGPSRequested = DateTime.MinValue;

        /// <summary>
        /// polling is the number of minutes a fix stays valid, and -1 selects Constants.CACHE_TINY.
        /// For example, polling = 5 at 10:00 sets the expiry to 10:05, so calls before then return
        /// the same _location; polling = 0 makes the next call fetch again.
        /// </summary>
        public async Task<MapaPosicion> GetPosition(int polling = -1)
        {
            var _geolocatorService = Mvx.IoCProvider.Resolve<IGeolocatorService>();
            double minutes = polling;
            if (polling == -1)
            {
                minutes = Core.Helpers.Constants.CACHE_TINY;
            }

            // Checked before the cache, so a disabled location service throws GPSTalvotixException
            // with DisabledError even when a cached fix exists.
            if (await _geolocatorService.LocationServiceAvailable())
            {
                if (_location == null || _lastTimeGPSRequested < DateTime.Now)
                {
                    try
                    {
                        _location = await _geolocatorService.GetCurrentLocationAsync();
                        // The expiry is set only after a successful fetch. If
                        // GetCurrentLocationAsync throws, the previous expiry stays as it was.
                        _lastTimeGPSRequested = DateTime.Now.AddMinutes(minutes);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                return _location;
            }
            else
            {
                throw new GPSTalvotixException(GPSError.DisabledError);
            }
        }

        public async Task<List<Oficina>> GetOficinasPorArea(MapaPosicion location, TipoFiltroLocalizacionOficinas tipoFiltro = TipoFiltroLocalizacionOficinas.Todas)
        {
            // Coordinates are converted from double to decimal for the request, and the search
            // radius is fixed at 25 km.
            var data = new ObtenerLocalizacionDeOficinasAreaRequest()
            {
                Latitud = Convert.ToDecimal(location.Latitud),
                Longitud = Convert.ToDecimal(location.Longitud),
                TipoFiltro = tipoFiltro,
                DistanciaKm = 25
            };
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _oficinasService = Mvx.IoCProvider.Resolve<IOficinasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<ObtenerLocalizacionOficinasAreaResponse>(() => _oficinasService.ObtenerLocalizacionOficinasPorArea(data));
            return MapListadoOficinas(result.ListadoOficinas);
        }

        private List<Oficina> MapListadoOficinas(IEnumerable<OficinaLocalizacion> oficinas)
        {
            List<Oficina> _listadoOficinas = new List<Oficina>();
            // Takes the first run of five digits in Direccion2 as the postal code. A longer digit
            // run yields only its first five digits.
            var regex = @"\d{5}";

            foreach (var oficina in oficinas)
            {
                var matches = Regex.Matches(oficina.Direccion2, regex);
                var cp = matches != null && matches.Count > 0 ? matches[0].Value : string.Empty;

                // Id and Codigo both carry CodOficina, and every office is tagged as Sucursales.
                // Ciudad is Direccion2 with the postal code removed and then trimmed: "28001
                // Madrid" gives CodigoPostal "28001" and Ciudad "Madrid". With no five-digit run,
                // Ciudad is the whole trimmed line and CodigoPostal is empty.
                var _oficina = new Oficina()
                {
                    Id = oficina.CodOficina,
                    Codigo = oficina.CodOficina,
                    Nombre = oficina.NombreOficina.UpperFirst(),
                    Distancia = Convert.ToDouble(oficina.DistanciaKm),
                    Categoria = TipoMapaCategoria.Sucursales,
                    Latitud = Convert.ToDouble(oficina.Latitud),
                    Longitud = Convert.ToDouble(oficina.Longitud),
                    Cajero = oficina.EsCajero,
                    Detalle = new MapaDetalle()
                    {
                        Ciudad = string.IsNullOrEmpty(cp) ? oficina.Direccion2.Trim() : oficina.Direccion2.Replace(cp, "").Trim(),
                        CodigoPostal = cp,
                        Direccion = oficina.Direccion1,
                        Telefonos = new List<string>()
                    }
                };

                // Each phone is added only when non-empty, so Telefonos holds zero, one or two
                // entries. A whitespace-only number passes this check and is added as an empty
                // string after Trim.
                if (!string.IsNullOrEmpty(oficina.Telefono1))
                {
                    _oficina.Detalle.Telefonos.Add(oficina.Telefono1?.Trim());
                }

                if (!string.IsNullOrEmpty(oficina.Telefono2))
                {
                    _oficina.Detalle.Telefonos.Add(oficina.Telefono2?.Trim());
                }

                _listadoOficinas.Add(_oficina);
            }
            return _listadoOficinas;
        }

        /// <summary>
        /// Asks for the five offices nearest the given coordinates with the chosen filter, then
        /// maps them the same way GetOficinasPorArea does.
        /// </summary>
        public async Task<IEnumerable<Oficina>> GetOficinasMasCercanas(double latitud, double longitud, TipoFiltroLocalizacionOficinas tipoFiltro = TipoFiltroLocalizacionOficinas.Todas)
        {
            var data = new ObtenerLocalizacionDeOficinasMasCercanasRequest()
            {
                Latitud = Convert.ToDecimal(latitud),
                Longitud = Convert.ToDecimal(longitud),
                TipoFiltro = tipoFiltro,
                NumeroDeOficinas = 5
            };
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _oficinasService = Mvx.IoCProvider.Resolve<IOficinasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<ObtenerLocalizacionDeOficinasMasCercanasResponse>(() => _oficinasService.ObtenerLocalizacionOficinasMasCercanas(data));
            return MapListadoOficinas(result.ListadoOficinas);
        }
    }
}
