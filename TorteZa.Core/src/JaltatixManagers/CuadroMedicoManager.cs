/*
 * Runs a step-by-step search for medical centres. SeleccionarCuadro creates the private State, the
 * Seleccionar* methods then add filters, and each Obtener* method except ObtenerCuadros turns that
 * State into a request for ISegurosSaludCuadroMedicoService. Every Obtener* method first awaits
 * ComprobarSessionCyvelin and then resolves the cache and directory services from the MvvmCross
 * container. It passes the service call to GetDataNoCacheJaltatix as a lambda and returns one
 * collection from the response. Clear drops the State, while ResetBusqueada keeps the chosen
 * directory and empties every filter.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using TorteZa.Core.Models;
using MvvmCross;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System;

namespace TorteZa.Core.JaltatixManagers
{
    public class CuadroMedicoManager : ICuadroMedicoManager
    {
        #region Constants
        public const int ID_CUADRO_MEDICO = 1;
        public const int ID_CUADRO_DENTAL = 6;
        #endregion
        #region Fields
        /// <summary>
        /// Null until SeleccionarCuadro runs and again after Clear; in that window every public
        /// member except SeleccionarCuadro, Clear and ObtenerCuadros throws NullReferenceException.
        /// </summary>
        State _currentState;
        #endregion
        #region Private Methods

        /// <summary>
        /// Logs in only when App.Usuario has no session token (null or empty); an existing token is
        /// reused. Awaiting it first makes the service calls that follow run after any login has
        /// finished.
        /// </summary>
        private async Task ComprobarSessionCyvelin()
        {
            if (string.IsNullOrEmpty(App.Usuario.SessionToken))
                await Mvx.IoCProvider.Resolve<ICyvelinSesionManager>().LoginCyvelin();
        }

        #endregion

        public void SeleccionarCuadro(CuadroMedico cuadro, bool urgencias, string nombre)
        {
            // Replaces any earlier State as a whole, so an earlier especialidad, location,
            // position and distance list are dropped. Id, urgencias and Publicitado stay fixed for
            // this State because their setters are private.
            _currentState = new State(cuadro.Id, urgencias, cuadro.Publicitado)
            {
                Nombre = nombre
            };
        }

        public string Nombre
        {
            get { return _currentState.Nombre; }
        }

        public bool EsUrgencias
        {
            get{ return _currentState.Urgencias; }
        }

        public string NombreEspecialidad
        {
            // Returns null when no especialidad is selected, including after ResetBusqueada.
            get { return _currentState.Especialidad?.Descripcion; }
        }

        public async Task<IEnumerable<CuadroMedico>> ObtenerCuadros()
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuadroService = Mvx.IoCProvider.Resolve<ISegurosSaludCuadroMedicoService>();
            // Does not read State, so it can run before SeleccionarCuadro to list the directories
            // to choose from.
            return (await cacheService.GetDataNoCacheJaltatix<GetCuadrosMedicosResponse>(
                ()=>
                {
                    return cuadroService.GetCuadrosMedicos();
                }
            )).CuadrosMedicos;
        }

        public async Task<Dictionary<int, string>> ObtenerEspecialidades()
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuadroService = Mvx.IoCProvider.Resolve<ISegurosSaludCuadroMedicoService>();
            // Built from the values fixed in SeleccionarCuadro; this request carries the directory
            // id in its body.
            var request = new GetEspecialidadesRequest
            {
                IdCuadro = _currentState.IdCuadro,
                EsUrgencia = _currentState.Urgencias,
                Publicitado = _currentState.Publicitado
            };
            // ToDictionary keys by especialidad Id and throws ArgumentException if the response
            // repeats an Id; the id/description pairs match the parameters of
            // SeleccionarEspecialidad.
            return (await cacheService.GetDataNoCacheJaltatix<GetEspecialidadesResponse>(
                ()=>
                {
                    return cuadroService.GetEspecialidades(request);
                }
                )).Especialidades.ToDictionary(e=>e.Id, e=>e.Descripcion);
        }

        public async Task<Dictionary<string, string>> ObtenerProvincias()
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuadroService = Mvx.IoCProvider.Resolve<ISegurosSaludCuadroMedicoService>();
            // Unlike the especialidades request, the directory id is not in this body; it is
            // passed as a separate argument to GetProvinciasCuadroMedico.
            var request = new GetProvinciasCuadroRequest()
            {
                Urgencias = this._currentState.Urgencias,
                DomPublicitado = _currentState.Publicitado
            };
            return (await cacheService.GetDataNoCacheJaltatix<GetProvinciasCuadroResponse>(
                ()=>
                {
                    return cuadroService.GetProvinciasCuadroMedico(_currentState.IdCuadro, request);
                }
                )).Provincias;
        }

        /// <summary>
        /// codigoProvincia is only passed through and is not stored; the centre search uses the
        /// province set by SeleccionarProvincia.
        /// </summary>
        public async Task<Dictionary<string, string>> ObtenerLocalidades(string codigoProvincia)
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuadroService = Mvx.IoCProvider.Resolve<ISegurosSaludCuadroMedicoService>();
            var request = new GetPoblacionesCuadroRequest()
            {
                Urgencias = this._currentState.Urgencias,
                DomPublicitado = _currentState.Publicitado
            };
            return (await cacheService.GetDataNoCacheJaltatix<GetPoblacionesCuadroResponse>(
                ()=>
                {
                    return cuadroService.GetPoblacionesCuadroMedico(_currentState.IdCuadro, codigoProvincia, request);
                }
                )).Poblaciones;
        }

        public async Task<IEnumerable<CentroMedico>> ObtenerCentrosMedicos()
        {
            await ComprobarSessionCyvelin();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuadroService = Mvx.IoCProvider.Resolve<ISegurosSaludCuadroMedicoService>();
            var request = new GetCentrosMedicosRequest
            {
                IdCuadro = _currentState.IdCuadro,
                EsUrgencias = _currentState.Urgencias,
                DomPublicitado = _currentState.Publicitado,
            };
            if (_currentState.Especialidad != null)
                 request.Especialidades = _currentState.Especialidad.Id.ToString();
            // Two exclusive modes: a set Posicion searches by coordinates and distance list,
            // otherwise the province, town and postcode filters that are set are sent.
            if (_currentState.Posicion != null)
            {
                request.CoordenadaX = _currentState.Posicion.Longitud.ToString();
                request.CoordenadaY = _currentState.Posicion.Latitud.ToString();
                // Without explicit distances this sends "5,10,15"; after SeleccionarRegion(centro,
                // new[] {2, 4}) it sends "2,4".
                request.Distancia = _currentState.DistanciasString;
            }
            else
            {
                // Empty strings are treated like null, so a filter set to "" is left out of the
                // request.
                if(!string.IsNullOrEmpty(_currentState.CodProvincia))
                    request.IdProvincia = _currentState.CodProvincia;
                if(!string.IsNullOrEmpty(_currentState.Poblacion))
                    request.Poblacion = _currentState.Poblacion;
                if(!string.IsNullOrEmpty(_currentState.CodPostal))
                    request.CodigoPostal = _currentState.CodPostal;
            }
            // The name filter applies in both modes, next to coordinates or next to location
            // codes.
            if(!string.IsNullOrEmpty(_currentState.CentroMedico))
                request.Denominacion = _currentState.CentroMedico;
            return (await cacheService.GetDataNoCacheJaltatix<GetCentrosMedicosResponse>(
                ()=>
                {
                    return cuadroService.GetCentrosMedicos(request);
                }
                )).CentrosMedicos;
        }

        public void SeleccionarEspecialidad(int idEspecialidad, string nombre)
        {
            // Id and name are stored together, so NombreEspecialidad and the Especialidades filter
            // always refer to the same choice.
            _currentState.Especialidad = new Especialidad()
            {
                Id = idEspecialidad,
                Descripcion = nombre
            };
        }

        public void SeleccionarProvincia(string codProvincia)
        {
            // Ignored by the centre search while a Posicion is set, and wiped by any later
            // non-null Posicion; the same holds for Poblacion and CodPostal.
            _currentState.CodProvincia = codProvincia;
        }

        public void SeleccionarPoblacion(string poblacion)
        {
            _currentState.Poblacion = poblacion;
        }

        public void SeleccionarCodigoPostal(string codPostal)
        {
            _currentState.CodPostal = codPostal;
        }

        public void SeleccionarDenominacionCentro(string centroMedico)
        {
            _currentState.CentroMedico = centroMedico;
        }

        public void SeleccionarRegion(MapaPosicion centro, int[] distantacias = null)
        {
            // A non-null centre makes State drop province, town and postcode; null keeps them and
            // returns the centre search to location mode.
            _currentState.Posicion = centro;
            // Always overwritten, so omitting distantacias resets it to null and the default list
            // is sent.
            _currentState.Distancias = distantacias;
        }

        public void Clear()
        {
            // SeleccionarCuadro must run again before any member that reads State.
            _currentState = null;
        }

        public void ResetBusqueada()
        {
            // Location codes are cleared explicitly because setting Posicion to null does not
            // clear them; only a non-null value does.
            _currentState.Especialidad = null;
            _currentState.Posicion = null;
            _currentState.CodProvincia = null;
            _currentState.CodPostal = null;
            _currentState.Poblacion = null;
            _currentState.CentroMedico = null;
            _currentState.Distancias = null;
        }

        /// <summary>
        /// The directory identity (IdCuadro, Urgencias, Publicitado) is fixed at construction; all
        /// search filters are freely reassignable.
        /// </summary>
        private class State
        {
            private MapaPosicion posicion;
            
            public State(int idCuadro, bool urgencias, bool publicitado)
            {
                IdCuadro = idCuadro;
                Urgencias = urgencias;
                Publicitado = publicitado;
            }
            public string Nombre{ get; set; }
            public int IdCuadro { get; private set; }
            public bool Urgencias { get; private set; }
            public bool Publicitado { get; private set; }
            public Especialidad Especialidad { get; set; }
            public MapaPosicion Posicion
            {
                get { return posicion; }
                // Keeps position and location search exclusive: a non-null value clears
                // CodProvincia, Poblacion and CodPostal but not CentroMedico or Especialidad.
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
            public string CodProvincia { get; set; }
            public string Poblacion { get; set; }
            public string CodPostal { get; set; }
            public string CentroMedico { get; set; }
            public int[] Distancias { get; set; }
            public string DistanciasString
            {
                // Comma-joined values sent as Distancia; null gives the fixed default, and an
                // empty array gives an empty string.
                get
                {
                    return Distancias == null ? "5,10,15" : string.Join(",", Distancias);
                }
            }
        }
    }
}
