/*
 * Tracks a workshop search and fetches workshop lists from the talleres service.
 * SeleccionarTipoTaller creates a private State that holds the criteria. The Seleccionar* methods
 * then fill in that State, and ObtenerTalleres turns it into one of four typed requests. Every
 * remote call first awaits ComprobarSessionCyvelin and then runs the service call as a lambda
 * through the cache service's no-cache method. Reset and Clear both drop the State. ResetBusqueada
 * keeps the State's id and name but wipes the rest of the criteria.
 */
using System.Threading.Tasks;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Core.JaltatixManagers
{
    public class CuadroTalleresManager : ICuadroTalleresManager
    {
        /// <summary>
        /// Holds the search criteria for one selected workshop category. SeleccionarTipoTaller
        /// replaces it as a whole, so earlier filters never carry over to a new category.
        /// </summary>
        private class State
        {
            private MapaPosicion posicion;

            public State(int idCuadro)
            {
                IdCuadro = idCuadro;
            }

            public string Nombre { get; set; }
            public int IdCuadro { get; private set; }
            public MapaPosicion Posicion
            {
                get { return posicion; }
                // A non-null position clears province, town and postcode, so setting a map region
                // discards any address filters chosen earlier. Assigning null leaves those fields
                // as they are.
                set
                {
                    posicion = value;
                    if (value != null)
                    {
                        CodProvincia = null;
                        Poblacion = null;
                        CodPostal = null;
                    }
                }
            }
            public bool CarroceriaPremium { get; set; }
            public string CodProvincia { get; set; }
            public string Poblacion { get; set; }
            public string CodPostal { get; set; }
            public string Taller { get; set; }
            public int[] Distancias { get; set; }
            /// <summary>
            /// Falls back to "5,10,15" while no distances are set. With Distancias = {2, 4} it
            /// yields "2,4".
            /// </summary>
            public string DistanciasString
            {
                get
                {
                    if (Distancias == null)
                        return "5,10,15";
                    return string.Join(",", Distancias);
                }
            }
        }

        public enum TipoTaller
        {
            Lunas,
            Verificadores,
            Carroceria,
            Motos,
        }

        /// <summary>
        /// Stays null until SeleccionarTipoTaller runs. The Seleccionar* setters, ResetBusqueada,
        /// Nombre and ObtenerTalleres all dereference it, so calling any of them before then throws
        /// NullReferenceException.
        /// </summary>
        private State _currentState;

        public CuadroTalleresManager()
        {
        }

        public void Reset()
        {
            _currentState = null;
        }

        /// <summary>
        /// Logs in only when the token is null or empty. Every remote method here awaits this
        /// before building its call, so an existing token is reused rather than refreshed.
        /// </summary>
        private async Task ComprobarSessionCyvelin()
        {
            if (string.IsNullOrEmpty(App.Usuario.TokenCyvelin))
            {
                await Mvx.IoCProvider.Resolve<ICyvelinSesionManager>().LoginCyvelin();
            }
        }

        public void SeleccionarTipoTaller(int Id, string nombre)
        {
            _currentState = new State(Id)
            {
                Nombre = nombre,
            };
        }

        /// <summary>
        /// This method and the five below share one pattern: check the session, resolve the
        /// services from the MvvmCross container on each call, and hand the service call to the
        /// cache service's no-cache method as a deferred lambda.
        /// </summary>
        public async Task<GetProvinciasResponse> GetProvincias()
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var talleresService = Mvx.IoCProvider.Resolve<ITalleresService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return talleresService.GetProvincias();
            });

            return result;
        }

        /// <summary>
        /// The caller's request is forwarded unchanged; unlike ObtenerTalleres, these wrappers
        /// never read the stored search state.
        /// </summary>
        public async Task<GetTalleresMotosResponse> GetTalleresMotos(GetTalleresMotosRequest request)
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var talleresService = Mvx.IoCProvider.Resolve<ITalleresService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return talleresService.GetTalleresMotos(request);
            });

            return result;
        }

        public async Task<GetTalleresRoturaLunasResponse> GetTalleresRoturaLunas(GetTalleresRoturaLunasRequest request)
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var talleresService = Mvx.IoCProvider.Resolve<ITalleresService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return talleresService.GetTalleresRoturaLunas(request);
            });

            return result;
        }

        public async Task<GetTalleresServiciosResponse> GetTalleresServicios(GetTalleresServiciosRequest request)
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var talleresService = Mvx.IoCProvider.Resolve<ITalleresService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return talleresService.GetTalleresServicios(request);
            });

            return result;
        }

        public async Task<GetTalleresCarroceriaReponse> GetTalleresVehiculosCarroceria(GetTalleresCarroceriaRequest request)
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var talleresService = Mvx.IoCProvider.Resolve<ITalleresService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return talleresService.GetTalleresVehiculosCarroceria(request);
            });

            return result;
        }

        public async Task<GetTalleresVerificadoresResponse> GetTalleresVerificadores(GetTalleresVerificadoresRequest request)
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var talleresService = Mvx.IoCProvider.Resolve<ITalleresService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return talleresService.GetTalleresVerificadores(request);
            });

            return result;
        }

        /// <summary>
        /// Builds the request from the stored state. All four categories read Posicion.Longitud and
        /// Posicion.Latitud, so SeleccionarRegion must have set a non-null centre, or this throws.
        /// Longitude goes into PuntoX and latitude into PuntoY.
        /// </summary>
        public async Task<IEnumerable<Taller>> ObtenerTalleres(TipoTaller tipoTaller)
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var talleresService = Mvx.IoCProvider.Resolve<ITalleresService>();

            IEnumerable<Taller> result = null;

            switch (tipoTaller)
            {
                case TipoTaller.Lunas:
                    var requestLunas = new GetTalleresRoturaLunasRequest
                    {
                        PuntoX = _currentState.Posicion.Longitud.ToString(),
                        PuntoY = _currentState.Posicion.Latitud.ToString(),
                    };
                    var responseLunas = await cacheService.GetDataNoCacheJaltatix(() =>
                    {
                        return talleresService.GetTalleresRoturaLunas(requestLunas);
                    });
                    result = responseLunas.TalleresRoturaLunas;
                    break;
                case TipoTaller.Verificadores:
                    var requestVerificadores = new GetTalleresVerificadoresRequest
                    {
                        PuntoX = _currentState.Posicion.Longitud.ToString(),
                        PuntoY = _currentState.Posicion.Latitud.ToString(),
                    };
                    var responseVerificadores = await cacheService.GetDataNoCacheJaltatix(() =>
                    {
                        return talleresService.GetTalleresVerificadores(requestVerificadores);
                    });
                    result = responseVerificadores.TalleresVerificadores;
                    break;
                // Also sends CodProvincia. Setting Posicion clears CodProvincia, so a province
                // only reaches this request if SeleccionarProvincia is called after
                // SeleccionarRegion.
                case TipoTaller.Carroceria:
                    var requestCarroceria = new GetTalleresCarroceriaRequest
                    {
                        CarroceriaPremium = _currentState.CarroceriaPremium,
                        Provincia = _currentState.CodProvincia,
                        PuntoX = _currentState.Posicion.Longitud.ToString(),
                        PuntoY = _currentState.Posicion.Latitud.ToString(),
                    };
                    var responseCarroceria = await cacheService.GetDataNoCacheJaltatix(() =>
                    {
                        return talleresService.GetTalleresVehiculosCarroceria(requestCarroceria);
                    });
                    result = responseCarroceria.TalleresVehiculos;
                    break;
                // Sends the province together with the coordinates, so it follows the same call
                // order as the bodywork case.
                case TipoTaller.Motos:
                    var requestMotos = new GetTalleresMotosRequest
                    {
                        Provincia = _currentState.CodProvincia,
                        PuntoX = _currentState.Posicion.Longitud.ToString(),
                        PuntoY = _currentState.Posicion.Latitud.ToString(),
                    };
                    var responseMotos = await cacheService.GetDataNoCacheJaltatix(() =>
                    {
                        return talleresService.GetTalleresMotos(requestMotos);
                    });
                    result = responseMotos.TalleresMotos;
                    break;
                // An unlisted enum value makes no remote call, and the method returns null rather
                // than an empty sequence.
                default:
                    break;
            }

            return result;
        }

        public void SeleccionarProvincia(string provincia)
        {
            _currentState.CodProvincia = provincia;
        }

        public void SeleccionarPoblacion(string poblacion)
        {
            _currentState.Poblacion = poblacion;
        }

        public void SeleccionarCodigoPostal(string codPostal)
        {
            _currentState.CodPostal = codPostal;
        }

        public void SeleccionarDenominacionCentro(string taller)
        {
            _currentState.Taller = taller;
        }

        /// <summary>
        /// Passing no distances resets them to null, which makes DistanciasString fall back to its
        /// default. A non-null centre also wipes province, town and postcode through the Posicion
        /// setter.
        /// </summary>
        public void SeleccionarRegion(MapaPosicion centro, int[] distantacias = null)
        {
            _currentState.Posicion = centro;
            _currentState.Distancias = distantacias;
        }

        public void SeleccionarCarroceriaPremium(bool premium)
        {
            _currentState.CarroceriaPremium = premium;
        }

        /// <summary>
        /// Does the same as Reset: afterwards SeleccionarTipoTaller must run again before any other
        /// stateful call.
        /// </summary>
        public void Clear()
        {
            _currentState = null;
        }

        /// <summary>
        /// Keeps the State object, so IdCuadro and Nombre survive while every filter returns to its
        /// initial value. Setting Posicion to null does not clear the address fields, which is why
        /// they are nulled explicitly.
        /// </summary>
        public void ResetBusqueada()
        {
            _currentState.CarroceriaPremium = false;
            _currentState.Posicion = null;
            _currentState.CodProvincia = null;
            _currentState.CodPostal = null;
            _currentState.Poblacion = null;
            _currentState.Taller = null;
            _currentState.Distancias = null;
        }

        /// <summary>
        /// Reads through the current State, so it throws until SeleccionarTipoTaller has been
        /// called.
        /// </summary>
        public string Nombre
        {
            get
            {
                return _currentState.Nombre;
            }
        }
    }
}
