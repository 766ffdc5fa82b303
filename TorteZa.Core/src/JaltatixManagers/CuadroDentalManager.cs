/*
 * Runs a dental-centre search against remote insurance services. ObtenerCuadros picks the cuadro
 * with Id 6 and keeps its Publicitado flag in a private State, and each later query sends that
 * flag, so ObtenerCuadros has to succeed first. The Seleccionar methods gather filters in that
 * same State, and ObtenerCentrosMedicos turns them into one GetCentrosDentalesRequest. Each remote
 * call first makes sure a session exists through ComprobarSessionCyvelin, then goes through
 * ICacheService.GetDataNoCacheJaltatix. Reset drops the whole State, while ResetBusqueada clears
 * only the filters.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Contratacion;
using MvvmCross;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Especialidad = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Especialidad;

namespace TorteZa.Core.JaltatixManagers
{
    public class CuadroDentalManager : ICuadroDentalManager
    {
        /// <summary>
        /// Null until ObtenerCuadros finds the cuadro with Id 6, and null again after Reset; every
        /// member except Reset, ObtenerCuadros and ComprobarSessionCyvelin dereferences it, so they
        /// throw NullReferenceException while it is null.
        /// </summary>
        private State _currentState;

        public CuadroDentalManager()
        {
        }

        public void Reset()
        {
            _currentState = null;
        }

        /// <summary>
        /// Logs in only when App.Usuario.SessionToken is null or empty; an existing token is reused
        /// as it is.
        /// </summary>
        private async Task ComprobarSessionCyvelin()
        {
            if (string.IsNullOrEmpty(App.Usuario.SessionToken))
            {
                await Mvx.IoCProvider.Resolve<ICyvelinSesionManager>().LoginCyvelin();
            }
        }

        public async Task ObtenerCuadros()
        {
            await ComprobarSessionCyvelin();

            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuadroService = Mvx.IoCProvider.Resolve<ISegurosSaludCuadroMedicoService>();

            var response = await cacheService.GetDataNoCacheJaltatix(() => cuadroService.GetCuadrosMedicos());

            // Only the cuadro with Id 6 is used; if the list holds none, _currentState keeps
            // whatever it held before, including null.
            var cuadro = response.CuadrosMedicos.FirstOrDefault(c => c.Id == 6);
            if (cuadro != null)
            {
                _currentState = new State(cuadro.Publicitado);
            }
        }

        public async Task<Dictionary<int, string>> ObtenerEspecialidades()
        {
            await ComprobarSessionCyvelin();

            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuadroService = Mvx.IoCProvider.Resolve<ISegurosCuadroDentalService>();

            var request = new GetEspecialidadesDentalesRequest
            {
                Publicitado = _currentState.Publicitado
            };

            var response = await cacheService.GetDataNoCacheJaltatix(() => cuadroService.GetEspecialidadesDentales(request));
            // ToDictionary throws ArgumentException if two especialidades share the same Id.
            return response.EspecialidadesDentales.ToDictionary(e => e.Id, e => e.Descripcion);
        }

        public async Task<Dictionary<string, string>> ObtenerProvincias()
        {
            await ComprobarSessionCyvelin();

            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuadroService = Mvx.IoCProvider.Resolve<ISegurosCuadroDentalService>();

            var request = new GetProvinciasCuadroRequest
            {
                DomPublicitado = _currentState.Publicitado
            };

            var response = await cacheService.GetDataNoCacheJaltatix(() => cuadroService.GetProvinciasCuadroDental(request));
            return response.Provincias;
        }

        public async Task<Dictionary<string, string>> ObtenerLocalidades(string codigoProvincia)
        {
            await ComprobarSessionCyvelin();

            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuadroService = Mvx.IoCProvider.Resolve<ISegurosCuadroDentalService>();

            var request = new GetPoblacionesCuadroRequest
            {
                DomPublicitado = _currentState.Publicitado
            };

            // codigoProvincia goes straight into the call and is not stored, so it does not filter
            // centros unless SeleccionarProvincia is also called.
            var response = await cacheService.GetDataNoCacheJaltatix(() => cuadroService.GetPoblacionesCuadroMedico(codigoProvincia, request));
            return response.Poblaciones;

        }

        public async Task<IEnumerable<CentroDental>> ObtenerCentrosMedicos()
        {
            await ComprobarSessionCyvelin();

            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var cuadroService = Mvx.IoCProvider.Resolve<ISegurosCuadroDentalService>();


            var request = new GetCentrosDentalesRequest
            {
                DomPublicitado = _currentState.Publicitado,
            };

            // Only the Id of the selected especialidad is sent, as text, for example 12 becomes
            // "12"; with none selected, Especialidades stays unset.
            if (_currentState.Especialidad != null)
            {
               request.Especialidades = _currentState.Especialidad.Id.ToString();
            }

            // A position takes priority: once Posicion is set, CodProvincia, Poblacion and
            // CodPostal are not sent, even if they were set again after the region.
            if (_currentState.Posicion != null)
            {
                // Fixes the decimal separator so coordinates always read like -3.7 or 40.4 and not
                // -3,7 under a culture that uses a comma.
                var numberFormat = new NumberFormatInfo { NumberDecimalSeparator = "." };
                request.CoordenadaX = _currentState.Posicion.Longitud.ToString(numberFormat);
                request.CoordenadaY = _currentState.Posicion.Latitud.ToString(numberFormat);
                // Distances are sent only with a position, for example {2,4} becomes "2,4" and
                // null becomes "5,10,15".
                request.Distancia = _currentState.DistanciasString;
            }
            else
            {
                if (!string.IsNullOrEmpty(_currentState.CodProvincia))
                {
                    request.IdProvincia = _currentState.CodProvincia;
                }

                if (!string.IsNullOrEmpty(_currentState.Poblacion))
                {
                    request.Poblacion = _currentState.Poblacion;
                }

                if (!string.IsNullOrEmpty(_currentState.CodPostal))
                {
                    request.CodigoPostal = _currentState.CodPostal;
                }
            }

            // The centre-name filter applies in both branches, whether searching by position or by
            // address.
            if (!string.IsNullOrEmpty(_currentState.CentroMedico))
            {
                request.Denominacion = _currentState.CentroMedico;
            }

            var response = await cacheService.GetDataNoCacheJaltatix(() => cuadroService.GetCentrosDentales(request));

            return response.CentrosDentales;
        }

        public void SeleccionarEspecialidad(int idEspecialidad, string nombre)
        {
            _currentState.Especialidad = new Especialidad
            {
                Id = idEspecialidad,
                Descripcion = nombre
            };
        }

        public void SeleccionarProvincia(string codProvincia)
        {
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

        /// <summary>
        /// Passing null as centro clears the position, so the address filters are used again;
        /// leaving out the distances makes DistanciasString fall back to "5,10,15".
        /// </summary>
        public void SeleccionarRegion(MapaPosicion centro, int[] distantacias = null)
        {
            _currentState.Posicion = centro;
            _currentState.Distancias = distantacias;
        }

        public string Nombre
        {
            get { return _currentState.Nombre; }
        }
             

        public string NombreEspecialidad
        {
            get { return _currentState.Especialidad?.Descripcion; }
        }

        /// <summary>
        /// Clears every filter but keeps the State, so Publicitado and Nombre survive, unlike
        /// Reset; setting Posicion to null does not clear anything by itself, which is why the
        /// address fields are cleared one by one.
        /// </summary>
        public void ResetBusqueada()
        {
            _currentState.Especialidad = null;
            _currentState.Posicion = null;
            _currentState.CodProvincia = null;
            _currentState.CodPostal = null;
            _currentState.Poblacion = null;
            _currentState.CentroMedico = null;
            _currentState.Distancias = null;
        }

        private class State
        {
            private MapaPosicion posicion;
            public State(bool publicitado)
            {
                Publicitado = publicitado;
            }

            /// <summary>
            /// Set only by the constructor from the chosen cuadro, so it cannot change for the life
            /// of this State.
            /// </summary>
            public bool Publicitado { get; private set; }
            public string Nombre { get; set; }
            public Especialidad Especialidad { get; set; }
            /// <summary>
            /// Setting a non-null position clears CodProvincia, Poblacion and CodPostal; setting
            /// null leaves them as they are.
            /// </summary>
            public MapaPosicion Posicion
            {
                get
                {
                    return posicion;
                }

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
            public int[] Distancias { get; set;}

            /// <summary>
            /// Joins the chosen radii with commas, for example {1,3,5} gives "1,3,5"; an empty
            /// array gives an empty string, and null gives the default "5,10,15".
            /// </summary>
            public string DistanciasString
            {
                get
                {
                    if (Distancias == null)
                    {
                        return "5,10,15";
                    }

                    return string.Join(",", Distancias);
                }
            }
        }
    }
}
