/*
 * Drives one device's onboarding process against a remote onboarding service. It keeps the last
 * known process state in memory and mirrors it to a local file. Many public steps first call
 * ActualizaEstadoProceso, which fetches this device's pending process only when none is held or
 * when a reload is forced, and loads the master lookup tables once. Each step then sends a request
 * carrying the held device and process ids and passes the reply to SetEstadoResponse. That method
 * rebuilds the held state only for a reply addressed to this device, clears it otherwise, and then
 * writes or deletes the file. Steps that need a held state throw InvalidOperationException when
 * there is none.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Oficinas;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.Services.Jaltatix.OnBoarding;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// One instance carries the process state, the master tables, the resource record and the
    /// promo-code counter from call to call. Callers must reuse the same instance across the
    /// onboarding steps, or each step starts from an empty state and refetches it.
    /// </summary>
    public class OnboardingManager : IOnboardingManager
    {
        /// <summary>
        /// Last raw reply passed to SetEstadoResponse. Every call overwrites it, including with
        /// null.
        /// </summary>
        private OnboardingEstadoProcesoResponse _estadoResponse;
        /// <summary>
        /// Parsed process state for this device. Null means there is no pending process, and most
        /// steps then throw. Only SetEstadoResponse assigns it.
        /// </summary>
        private EstadoOnboarding _estadoProceso;
        /// <summary>
        /// Stays null until the first ActualizaEstadoProceso loads the master data. Once set, this
        /// class does not reload it.
        /// </summary>
        private TablasMaestras _tablasMaestras;
        /// <summary>
        /// Starts as an empty record, so the resource getters see blank fields and call
        /// PrecargarUrlsRecursos on first use. Each load replaces the whole record rather than
        /// updating single fields.
        /// </summary>
        private RecursosOnboarding _repo = new RecursosOnboarding();
        /// <summary>
        /// Set to 3 only by ProcesoPendiente and lowered by each invalid code in
        /// ValidarCodigoPromocional. Before ProcesoPendiente runs it is 0.
        /// </summary>
        private int intentosCodigoPromocionRestantes;

        /// <summary>
        /// Returns the held state when one exists and fetches it from the server otherwise. The
        /// first call also loads the master tables.
        /// </summary>
        public async Task<EstadoOnboarding> GetEstado()
        {
            await ActualizaEstadoProceso(false);
            return _estadoProceso;
        }

        /// <summary>
        /// Forces a server reload and resets the promo-code attempts. If the server reports a
        /// process but no local state file existed beforehand, the process is cancelled. The result
        /// then reflects the cancel reply, not the first reload. Example: file missing, server
        /// returns a process for this device, CancelarProceso runs, and the method returns whether
        /// that reply still carries state.
        /// </summary>
        public async Task<bool> ProcesoPendiente()
        {
            // This must run before the reload, because the reload's SetEstadoResponse writes or
            // deletes the same file and would hide whether it existed at startup.
            bool instalacionLimpia = !ExisteFicheroDatosOnboarding();
            await ActualizaEstadoProceso(true);
            intentosCodigoPromocionRestantes = 3;

            if (_estadoProceso != null && instalacionLimpia)
            {
                await CancelarProceso();
            }

            return _estadoProceso != null;
        }

        /// <summary>
        /// Sends the device id and the contact data for an existing client. The reply is read into
        /// a local and never stored, so the held state and the local file are unchanged.
        /// </summary>
        public async Task EnviarDatosClienteExistente(string alias, string telefono, string email, string numDocumento)
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var deviceId = deviceInfoService.GetDeviceId();

            var request = new OnboardingEnvioDatosClienteRequest()
            {
                IdDispositivo = deviceId,
                Alias = alias,
                TelefonoMovil = telefono,
                Email = email,
                Dni = numDocumento
            };

            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().EnviarDatosCliente(request));
        }

        /// <summary>
        /// Does nothing when no state is held. Otherwise the cancel reply replaces the state, so a
        /// reply without state info clears it and deletes the local file.
        /// </summary>
        public async Task CancelarProceso()
        {
            if (_estadoProceso != null)
            {
                var request = new OnboardingCancelarProcesoRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso
                };
                var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().CancelarProceso(request));
                await SetEstadoResponse(result);
            }
        }

        /// <summary>
        /// Lazy getter. A null or blank URL reloads every resource field through
        /// PrecargarUrlsRecursos. If the value is still blank after the reload, it is returned as
        /// is.
        /// </summary>
        public async Task<string> InformacionComercial()
        {
            if (_repo == null || string.IsNullOrWhiteSpace(_repo.UrlInformacionComercial))
            {
                await PrecargarUrlsRecursos();
            }
            return _repo.UrlInformacionComercial;
        }

        /// <summary>
        /// Same lazy pattern as InformacionComercial, reading the process text from the
        /// commercial-information reply.
        /// </summary>
        public async Task<string> InformacionProceso()
        {
            if (_repo == null || string.IsNullOrWhiteSpace(_repo.TextoInformacionProceso))
            {
                await PrecargarUrlsRecursos();
            }
            return _repo.TextoInformacionProceso;
        }

        /// <summary>
        /// Needs no held state. Returns null when the service reply is null.
        /// </summary>
        public async Task<string> TerminosYCondiciones(bool esCliente)
        {
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().ObtenerTerminosCondiciones(new OnboardingTerminosCondicionesRequest { EsCliente = esCliente }));
            return response?.TerminosYCondiciones;
        }

        /// <summary>
        /// Always sends EsCliente as false with the device id and contact data. The reply becomes
        /// the held state and is written to the local file.
        /// </summary>
        public async Task CrearProceso(string alias, string telefonoMovil, string email, string numDocumento)
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var deviceId = deviceInfoService.GetDeviceId();
            var request = new OnboardingCrearProcesoRequest()
            {
                IdDispositivo = deviceId,
                EsCliente = false,
                Alias = alias,
                TelefonoMovil = telefonoMovil,
                Email = email,
                DNI = numDocumento
            };
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().CrearProcesOnboarding(request));
            await SetEstadoResponse(response);
        }

        /// <summary>
        /// The reply replaces the held state. Throws InvalidOperationException when no process
        /// exists even after a fetch.
        /// </summary>
        public async Task TusDatosSolicitarClaveSMS()
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var request = new OnboardingDatosSolicitarSmsRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().SolicitarSmsTusDatos(request));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// Success is read from the refreshed state, not from a flag in the reply. The method
        /// returns true only when the state's Estado is exactly the string "6" after the reply is
        /// applied.
        /// </summary>
        public async Task<bool> TusDatosValidarClaveSMS(string claveSMS)
        {
            await ActualizaEstadoProceso(false);
            bool validado = false;
            if (_estadoProceso != null)
            {
                var request = new OnboardingDatosValidarSmsRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso,
                    ClaveSMS = claveSMS
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().ValidarSmsTusDatos(request));
                await SetEstadoResponse(response);
                validado = _estadoProceso.Estado == "6";
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
            return validado;
        }

        /// <summary>
        /// Returns the external-service credentials taken from the state built from this reply. If
        /// the reply leaves no state, the null-conditional returns null instead of throwing.
        /// </summary>
        public async Task<CredencialesServicioExternoReconocimiento> IniciarProcesoReconocimiento()
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var request = new OnboardingInicioReconocimientoRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().IniciarReconocimiento(request));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }

            return _estadoProceso?.CredencialesServicioExterno;
        }

        /// <summary>
        /// Does not refresh first, so it relies on a state held from an earlier call, typically
        /// IniciarProcesoReconocimiento. With none held it throws.
        /// </summary>
        public async Task IndicarProcesoReconocimientoFinalizado()
        {
            if (_estadoProceso != null)
            {
                var request = new OnboardingFinReconocimientoRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().FinalizarReconocimiento(request));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// Returns nothing. The recognition data reaches callers only through the held state that
        /// the reply rebuilds, for example via GetEstado.
        /// </summary>
        public async Task GetDatosReconocimientoServicioExterno()
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var request = new OnboardingObtenerDatosOcrClienteRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().ObtenerDatosOCRCliente(request));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// The name, surnames and birth-country code are sent together with the held ids. The reply
        /// replaces the held state.
        /// </summary>
        public async Task ConfirmarDatosPersonalesServicioReconocimientoExterno(string nombre, string apellidos, string paisNacimientoCodigo)
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var request = new OnboardingConfirmarInformacionOcrRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso,
                    Nombre = nombre,
                    Apellidos = apellidos,
                    PaisNacimientoCodigo = paisNacimientoCodigo
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().ConfirmarInformacionOcrCliente(request));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// Sends the document address and the current address field by field. A null dni or actual
        /// leaves its fields null. DniFechaInicio carries dni.DesdeCuando only when
        /// esDomicilioHabitual is true and DateTime.MinValue otherwise. Example:
        /// esDomicilioHabitual false gives DniFechaInicio = MinValue, while ActualFechaInicio is
        /// still actual.DesdeCuando.
        /// </summary>
        public async Task ConfirmarDomicilioServicioReconocimientoExterno(EstadoOnboarding.DatosDomicilio dni, EstadoOnboarding.DatosDomicilio actual, bool esDomicilioHabitual)
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var request = new OnboardingConfirmarDomicilioRequest()
                {
                    IdDispositivo = _estadoProceso?.IdDispositivo,
                    IdProceso = _estadoProceso?.IdProceso,
                    DniProvincia = dni?.Provincia,
                    DniMunicipio = dni?.Municipio,
                    DniDireccion = dni?.Direccion,
                    DniCodigoPostal = dni?.CodigoPostal,
                    DniFechaInicio = esDomicilioHabitual ? dni?.DesdeCuando : DateTime.MinValue,
                    ActualProvincia = actual?.Provincia,
                    ActualMunicipio = actual?.Municipio,
                    ActualCodigoPostal = actual?.CodigoPostal,
                    ActualDireccion = actual?.Direccion,
                    ActualFechaInicio = actual?.DesdeCuando,
                    DniDomicilioHabitual = esDomicilioHabitual
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().ConfirmarDomicilio(request));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// Looks for offices near the office already stored in the state as selected. It never
        /// throws: with no state or no selected office it returns an empty array. Note the manager
        /// call takes latitude before longitude.
        /// </summary>
        public async Task<IEnumerable<Oficina>> GetOficinasMasCercanas()
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null && _estadoProceso.SobreMiOficinaSeleccionada != null)
            {
                var longitud = _estadoProceso.SobreMiOficinaSeleccionada.Longitud;
                var latitud = _estadoProceso.SobreMiOficinaSeleccionada.Latitud;
                var result = await Mvx.IoCProvider.Resolve<IOficinasManager>().GetOficinasMasCercanas(latitud, longitud, TipoFiltroLocalizacionOficinas.Personal);
                return result;
            }
            return await Task.FromResult(Array.Empty<Oficina>());
        }

        /// <summary>
        /// Searches offices in the area around the given point. Returns an empty list instead of
        /// throwing when no process is held.
        /// </summary>
        public async Task<IEnumerable<Oficina>> GetOficinasMasCercanas(double latitud, double longitud)
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var posicion = new MapaPosicion
                {
                    Latitud = latitud,
                    Longitud = longitud
                };

                var result = await Mvx.IoCProvider.Resolve<IOficinasManager>().GetOficinasPorArea(posicion, TipoFiltroLocalizacionOficinas.Personal);
                return result;
            }
            return new List<Oficina>();
        }

        /// <summary>
        /// oficina must not be null, because its Codigo is read directly. The reply replaces the
        /// held state.
        /// </summary>
        public async Task ConfirmarOficinaPrincipal(Oficina oficina)
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var requuest = new OnboardingConfirmarOficinaMasCercanaRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso,
                    CodigoOficina = oficina.Codigo
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().ConfirmarOficinaMasCercana(requuest));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// misDatosLaborales must not be null. A missing InicioActividadProfesional is sent as
        /// DateTime.MinValue. The other fields are copied one to one.
        /// </summary>
        public async Task ActualizarDatosLaborales(EstadoOnboarding.DatosLaborales misDatosLaborales)
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var request = new OnboardingActualizarDatosLaboralesRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso,
                    TipoActividadId = misDatosLaborales.TipoActividadId,
                    ActividadProfesionalId = misDatosLaborales.ActividadProfesionalId,
                    SectorActividadId = misDatosLaborales.SectorActividadId,
                    SubSectorActividadId = misDatosLaborales.SubsectorActividadId,
                    IngresosAnualesId = misDatosLaborales.IngresosAnualesId,
                    ActividadGeneradoraIngresosId = misDatosLaborales.ActividadGeneradoraIngresosId,
                    ProcedenciaFondosId = misDatosLaborales.ProcedenciaFondosId,
                    InicioActividadProfesional = misDatosLaborales.InicioActividadProfesional ?? DateTime.MinValue,
                    NominaDomiciliar = misDatosLaborales.NominaDomiciliada,
                    NombreEmpresa = misDatosLaborales.NombreEmpresa,
                    ConsentimientoTGSS = misDatosLaborales.ConsentimientoTGSS,
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().ActualizarDatosLaborales(request));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// Calls the service directly rather than through the cache service. Returns a new
        /// string-keyed dictionary, or an empty one when the reply is null or rejected. Unlike
        /// GetActividadesProfesionales, the keys are not parsed to int.
        /// </summary>
        public async Task<IDictionary<string, string>> GetSubsectoresActividad(int sectorActividad)
        {
            var request = new OnboardingDtoMaestrosSubSectorActividadRequest()
            {
                IdSector = sectorActividad
            };
            var response = await Mvx.IoCProvider.Resolve<IOnBoardingService>().ObtenerDatosMaestrosSubSectorActividad(request);
            if (response != null && !response.Rejected)
            {
                // ToDictionary throws if the reply lists the same key twice.
                return response.SubSectorActividad.ToDictionary(x => x.Key, x => x.Value);
            }
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// These lookup properties stay null until ObtenerDatosMaestros runs during the first
        /// ActualizaEstadoProceso. They then point at the same dictionaries held by
        /// _tablasMaestras.
        /// </summary>
        public IDictionary<int, string> TiposActividad { get; private set; }
        public IDictionary<int, string> SectoresActividad { get; private set; }
        public IDictionary<int, string> IngresosAnuales { get; private set; }
        public IDictionary<int, string> ActividadesIngresos { get; private set; }
        public IDictionary<int, string> ProcedenciasIngresos { get; private set; }
        public IDictionary<int, string> Provincias { get; private set; }
        public IDictionary<int, string> Paises { get; private set; }

        /// <summary>
        /// Lazy getter. A blank URL reloads the whole resource record first.
        /// </summary>
        public async Task<string> VideoPromocional()
        {
            if (_repo == null || string.IsNullOrWhiteSpace(_repo.UrlVideoPromocional))
            {
                await PrecargarUrlsRecursos();
            }
            return _repo.UrlVideoPromocional;
        }

        /// <summary>
        /// Same lazy pattern, reading the new-app video URL from the commercial-information reply.
        /// </summary>
        public async Task<string> VideoPromocionalNuevaApp()
        {
            if (_repo == null || string.IsNullOrWhiteSpace(_repo.UrlVideoPromocionalNuevaApp))
            {
                await PrecargarUrlsRecursos();
            }
            return _repo.UrlVideoPromocionalNuevaApp;
        }

        /// <summary>
        /// This URL comes from the resources service, not from the commercial-information call. A
        /// blank value still reloads both.
        /// </summary>
        public async Task<string> UrlPromocionesTalvotix()
        {
            if (_repo == null || string.IsNullOrWhiteSpace(_repo.UrlPaquetePromocional))
            {
                await PrecargarUrlsRecursos();
            }

            return _repo.UrlPaquetePromocional;
        }

        /// <summary>
        /// Returns true for a valid code, false for an invalid one while attempts remain, and null
        /// once the counter reaches 0. Expects a held state, since its ids are read directly.
        /// Example after ProcesoPendiente sets 3: three invalid codes leave 2 and return false,
        /// then 1 and false, then 0 and null.
        /// </summary>
        public async Task<bool?> ValidarCodigoPromocional(string codigoPromocional)
        {
            var request = new OnboardingValidarCodigoPromocionalRequest()
            {
                IdDispositivo = _estadoProceso.IdDispositivo,
                IdProceso = _estadoProceso.IdProceso,
                CodigoPromocion = codigoPromocional
            };
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().ValidarCodigoPromocional(request));

            if (!response.CodValido)
            {
                intentosCodigoPromocionRestantes--;
            }

            // This check also runs after a valid code. Once the counter is at 0, even a valid code
            // returns null until ProcesoPendiente resets it.
            if (intentosCodigoPromocionRestantes == 0)
            {
                return null;
            }

            return response.CodValido;
        }

        /// <summary>
        /// Does not refresh and reads the held ids directly, so a state must already be held. The
        /// reply replaces that state.
        /// </summary>
        public async Task ConfirmarCodigoPromocional(string codigoPromocional)
        {
            var request = new OnboardingConfirmarPromocionRequest()
            {
                IdDispositivo = _estadoProceso.IdDispositivo,
                IdProceso = _estadoProceso.IdProceso,
                CodigoPromocion = codigoPromocional,
            };
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().ConfirmarPromocion(request));
            await SetEstadoResponse(response);
        }

        /// <summary>
        /// The activity type is sent as a string. Reply keys are parsed to int, so a non-numeric
        /// key throws FormatException and two keys parsing to the same number throw
        /// ArgumentException. A null or rejected reply gives an empty dictionary.
        /// </summary>
        public async Task<IDictionary<int, string>> GetActividadesProfesionales(int tipoActividad)
        {
            var request = new OnboardingDtoMaestrosActividadProfesionalRequest()
            {
                IdTipoActividad = Convert.ToString(tipoActividad)
            };
            var response = await Mvx.IoCProvider.Resolve<IOnBoardingService>().DatosMaestrosActividadProfesional(request);
            if (response != null && !response.Rejected)
            {
                return response.ActividadProfesional.ToDictionary(x => int.Parse(x.Key), x => x.Value);
            }
            return new Dictionary<int, string>();
        }

        /// <summary>
        /// Parses Estado as an integer and returns true when it is at least 18. Example: "17" gives
        /// false, while "18" and "20" give true. A non-numeric Estado throws the same
        /// InvalidOperationException as a missing process.
        /// </summary>
        public async Task<bool> AltaClienteProcesado()
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var isValid = int.TryParse(_estadoProceso.Estado, out var result);
                if (isValid)
                {
                    var estadoMinimo = int.Parse("18");
                    return result >= estadoMinimo;
                }
                else
                {
                    ThrowExceptionEstadoProcesoNulo();
                }
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
            return false;
        }

        /// <summary>
        /// Requests the client creation for the held process. The reply replaces the held state.
        /// </summary>
        public async Task ProcesarAltaCliente()
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var request = new OnboardingAltaClienteRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().AltaCliente(request));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// altaCompleta is forwarded as EsAltaCompleta. The reply replaces the held state.
        /// </summary>
        public async Task FirmarDocumentacionDeclaracionDatos(bool altaCompleta)
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var request = new OnboardingFirmarDeclaracionDatosRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso,
                    EsAltaCompleta = altaCompleta,
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().FirmarDeclaracionDatos(request));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// Signs the pre-contract documents for the held process. The reply becomes the new state.
        /// </summary>
        public async Task FirmarDocumentacionPrecontractuales()
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var request = new OnboardingFirmarDocumentosPrecontractualesRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().FirmarDocumentosPrecontractuales(request));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// Unlike the other SMS steps, this calls the service directly rather than through the
        /// cache service's no-cache wrapper.
        /// </summary>
        public async Task DocumentacionSolicitarClaveSms()
        {
            await ActualizaEstadoProceso(false);
            if (_estadoProceso != null)
            {
                var request = new OnboardingDocumentosSolicitarSmsRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso
                };
                var response = await Mvx.IoCProvider.Resolve<IOnBoardingService>().SolicitarSmsDocumentos(request);
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// Also calls the service directly. Returns true only when the state rebuilt from the reply
        /// has Estado exactly "21".
        /// </summary>
        public async Task<bool> DocumentacionEnviarClaveSms(string clave)
        {
            await ActualizaEstadoProceso(false);
            bool validado = false;
            if (_estadoProceso != null)
            {
                var request = new OnboardingDocumentosValidarSmsRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso,
                    ClaveSMS = clave
                };
                var response = await Mvx.IoCProvider.Resolve<IOnBoardingService>().ValidarSmsDocumentos(request);
                await SetEstadoResponse(response);
                validado = _estadoProceso.Estado == "21";
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
            return validado;
        }

        /// <summary>
        /// Does not refresh. It needs a held state whose documentation carries a declaration id,
        /// and throws otherwise. The returned view model may still hold an empty byte array when
        /// the download is rejected.
        /// </summary>
        public async Task<DocumentoOnBoardingViewModel> GetDocumentoDeclaracionDatos()
        {
            if (!string.IsNullOrEmpty(_estadoProceso?.Documentacion?.DeclaracionDatosId))
            {
                var documento = await DownloadDocumentoPdf(TipoDocumento_DeclaracionDatos);
                return await Task.FromResult(new DocumentoOnBoardingViewModel
                {
                    Title = "Declaración de datos de cliente",
                    Nombre = "declaracion-de-datos-de-cliente.pdf",
                    Documento = documento,
                    SeleccionarDocumentoCommand = null,
                    Leido = false
                });
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
            return await Task.FromResult<DocumentoOnBoardingViewModel>(default);
        }

        /// <summary>
        /// Starts five downloads at once and waits for all of them. Each document is added only
        /// when its bytes are non-null and non-empty, so the list holds 0 to 5 entries in this
        /// fixed order. Throws when no documentation is held.
        /// </summary>
        public async Task<IEnumerable<DocumentoOnBoardingViewModel>> GetDocumentosPrecontractuales()
        {
            if (_estadoProceso?.Documentacion != null)
            {
                var taskDocumentoCuenta = DownloadDocumentoPdf(TipoDocumento_PrecontractualCuenta);
                var taskDocumentoTarjeta = DownloadDocumentoPdf(TipoDocumento_PrecontractualTarjeta);
                var taskDocumentoBanca = DownloadDocumentoPdf(TipoDocumento_PrecontractualBanca);
                var taskDocumentoAnexoCuenta = DownloadDocumentoPdf(TipoDocumento_PrecontractualAnexoCuenta);
                var taskDocumentoDomiciliacionNomina = DownloadDocumentoPdf(TipoDocumento_PrecontractualDomiciliacionNomina);
                // If any download faults, WhenAll rethrows and no list is built. The awaits that
                // follow only read results that are already complete.
                await Task.WhenAll(taskDocumentoCuenta, taskDocumentoTarjeta, taskDocumentoBanca, taskDocumentoAnexoCuenta, taskDocumentoDomiciliacionNomina);
                var documentoCuenta = await taskDocumentoCuenta;
                var documentoTarjeta = await taskDocumentoTarjeta;
                var documentoBanca = await taskDocumentoBanca;
                var documentoAnexoCuenta = await taskDocumentoAnexoCuenta;
                var documentoDomiciliacionNomina = await taskDocumentoDomiciliacionNomina;

                var pdfs = new List<DocumentoOnBoardingViewModel>();
                if (documentoCuenta != null && documentoCuenta.Any())
                {
                    pdfs.Add(new DocumentoOnBoardingViewModel
                    {
                        Title = "Precontractual Cuenta Corriente",
                        Nombre = "precontractual-cuenta-corriente.pdf",
                        Documento = documentoCuenta,
                        LeerDocumentoStr = "Leer Documento",
                        Leido = false
                    });
                }
                if (documentoTarjeta != null && documentoTarjeta.Any())
                {
                    pdfs.Add(new DocumentoOnBoardingViewModel
                    {
                        Title = "Precontractual Tarjeta",
                        Nombre = "precontractual-tarjeta.pdf",
                        Documento = documentoTarjeta,
                        LeerDocumentoStr = "Leer Documento",
                        Leido = false
                    });
                }
                if (documentoBanca != null && documentoBanca.Any())
                {
                    pdfs.Add(new DocumentoOnBoardingViewModel
                    {
                        Title = "Precontractual Banca Electrónica",
                        Nombre = "precontractual-banca.pdf",
                        Documento = documentoBanca,
                        LeerDocumentoStr = "Leer Documento",
                        Leido = false
                    });
                }
                if (documentoAnexoCuenta != null && documentoAnexoCuenta.Any())
                {
                    pdfs.Add(new DocumentoOnBoardingViewModel
                    {
                        Title = "Precontractual Anexo Cuenta",
                        Nombre = "precontractual-anexo-cuenta.pdf",
                        Documento = documentoAnexoCuenta,
                        LeerDocumentoStr = "Leer Documento",
                        Leido = false
                    });
                }
                // The payroll-domiciliation document is shown under the promotional-agreement
                // title and file name.
                if (documentoDomiciliacionNomina != null && documentoDomiciliacionNomina.Any())
                {
                    pdfs.Add(new DocumentoOnBoardingViewModel
                    {
                        Title = "Precontractual Acuerdo Promocional",
                        Nombre = "precontractual-promocion.pdf",
                        Documento = documentoDomiciliacionNomina,
                        LeerDocumentoStr = "Leer Documento",
                        Leido = false
                    });
                }

                return await Task.FromResult(pdfs);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
            return await Task.FromResult(new List<DocumentoOnBoardingViewModel>());
        }

        /// <summary>
        /// Same pattern as GetDocumentosPrecontractuales, with four contract downloads whose
        /// entries carry the "Descargar" label instead of "Leer Documento".
        /// </summary>
        public async Task<IEnumerable<DocumentoOnBoardingViewModel>> GetDocumentosContratos()
        {
            if (_estadoProceso?.Documentacion != null)
            {
                var taskDocumentoCuenta = DownloadDocumentoPdf(TipoDocumento_ContratoCuenta);
                var taskDocumentoTarjeta = DownloadDocumentoPdf(TipoDocumento_ContratoTarjeta);
                var taskDocumentoBanca = DownloadDocumentoPdf(TipoDocumento_ContratoBanca);
                var taskDocumentoAnexoCuenta = DownloadDocumentoPdf(TipoDocumento_ContratoAnexoCuenta);
                await Task.WhenAll(taskDocumentoCuenta, taskDocumentoTarjeta, taskDocumentoBanca, taskDocumentoAnexoCuenta);
                var documentoCuenta = await taskDocumentoCuenta;
                var documentoTarjeta = await taskDocumentoTarjeta;
                var documentoBanca = await taskDocumentoBanca;
                var documentoAnexoCuenta = await taskDocumentoAnexoCuenta;

                var pdfs = new List<DocumentoOnBoardingViewModel>();
                if (documentoCuenta != null && documentoCuenta.Any())
                {
                    pdfs.Add(new DocumentoOnBoardingViewModel
                    {
                        Title = "Contrato - Cuenta Corriente",
                        Nombre = "contrato-cuenta-corriente.pdf",
                        Documento = documentoCuenta,
                        LeerDocumentoStr = "Descargar",
                        Leido = false
                    });
                }
                if (documentoTarjeta != null && documentoTarjeta.Any())
                {
                    pdfs.Add(new DocumentoOnBoardingViewModel
                    {
                        Title = "Contrato - Contrato tarjeta",
                        Nombre = "contrato-tarjeta.pdf",
                        Documento = documentoTarjeta,
                        LeerDocumentoStr = "Descargar",
                        Leido = false
                    });
                }
                if (documentoBanca != null && documentoBanca.Any())
                {
                    pdfs.Add(new DocumentoOnBoardingViewModel
                    {
                        Title = "Contrato - Banca Electrónica",
                        Nombre = "contrato-banca.pdf",
                        Documento = documentoBanca,
                        LeerDocumentoStr = "Descargar",
                        Leido = false
                    });
                }
                if (documentoAnexoCuenta != null && documentoAnexoCuenta.Any())
                {
                    pdfs.Add(new DocumentoOnBoardingViewModel
                    {
                        Title = "Contrato - Anexo Cuenta",
                        Nombre = "anexo-cuenta.pdf",
                        Documento = documentoAnexoCuenta,
                        LeerDocumentoStr = "Descargar",
                        Leido = false
                    });
                }

                return await Task.FromResult(pdfs);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
            return await Task.FromResult(new List<DocumentoOnBoardingViewModel>());
        }

        /// <summary>
        /// Returns an empty array when the type is empty, no state is held, or the service rejects
        /// the request. The call goes directly to the service, not through the cache service.
        /// </summary>
        private async Task<byte[]> DownloadDocumentoPdf(string tipoDocumento)
        {
            if (!string.IsNullOrEmpty(tipoDocumento) && _estadoProceso != null)
            {
                var requestDocumento = new OnboardingImprimirDocumentoRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso,
                    TipoDocumento = tipoDocumento
                };
                var response = await Mvx.IoCProvider.Resolve<IOnBoardingService>().ImprimirDocumento(requestDocumento);
                if (!response.Rejected)
                {
                    return await Task.FromResult(response.DocumentoPDF);
                }
            }
            return await Task.FromResult(Array.Empty<byte>());
        }

        /// <summary>
        /// Does not refresh, and it needs the held state's contact data. The document number is
        /// left-padded with zeros to 9 characters and cut to its first 8. Example: "1234567Z"
        /// becomes "01234567Z" and then "01234567". A number longer than 9 is not shortened by
        /// PadLeft, so its first 8 characters are used. The reply is returned as is and does not
        /// change the held state.
        /// </summary>
        public async Task<OnboardingIniciarCambioClaveAccesoFirmaResponse> SolicitarClaveSmsCreacionClaves()
        {
            if (_estadoProceso != null)
            {
                var nifConCeros = _estadoProceso.Contacto.NumeroDocumento.PadLeft(9, '0');
                var nifUsuarioSinLetra = nifConCeros[..8];

                var request = new OnboardingIniciarCambioClaveAccesoFirmaRequest
                {
                    NifUsuarioSinLetra = nifUsuarioSinLetra,
                    TokenAppCenter = "YOUR_APP_CENTER_TOKEN"
                };

                return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().IniciarCambioClaveAccesoFirma(request));
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
                return null;
            }
        }

        /// <summary>
        /// Derives the same 8-character document prefix as SolicitarClaveSmsCreacionClaves. It
        /// sends the client id from the held state together with the sca process id and the new
        /// keys.
        /// </summary>
        public async Task<bool> ValidarClaveSmsCreacionClaves(string idprocesosca, string claveUsuario, string claveFirma, string claveSms)
        {
            await ActualizaEstadoProceso(false);
            bool validado = false;
            if (_estadoProceso != null)
            {
                var nifConCeros = _estadoProceso.Contacto.NumeroDocumento.PadLeft(9, '0');
                var nifUsuarioSinLetra = nifConCeros[..8];

                var request = new OnboardingFinalizarCambioClaveAccesoFirmaRequest
                {
                    NifUsuarioSinLetra = nifUsuarioSinLetra,
                    Usuario = _estadoProceso?.InfoCliente?.ClienteId,
                    IdProcesoSca = idprocesosca,
                    NewPassword = claveUsuario,
                    NewClaveFirma = claveFirma,
                    ClaveSms = claveSms,
                    TokenAppCenter = "YOUR_APP_CENTER_TOKEN"
                };

                // Success means only that the reply was not rejected. This reply is not passed to
                // SetEstadoResponse, so the held state is left as it was.
                validado = !(await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().FinalizarCambioClaveAccesoFirma(request))).Rejected;
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
            return validado;
        }

        /// <summary>
        /// Does not refresh. The reply replaces the held state, so a reply without state info
        /// clears it and deletes the local file.
        /// </summary>
        public async Task FinalizarProcesoOnboarding()
        {
            if (_estadoProceso != null)
            {
                var request = new OnboardingFinalizarProcesoRequest()
                {
                    IdDispositivo = _estadoProceso.IdDispositivo,
                    IdProceso = _estadoProceso.IdProceso
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().FinalizarProceso(request));
                await SetEstadoResponse(response);
            }
            else
            {
                ThrowExceptionEstadoProcesoNulo();
            }
        }

        /// <summary>
        /// The device id is read on every call. A fetch happens only when no state is held or
        /// fuerzaCarga is true. Because a null state always triggers a fetch, a device without a
        /// pending process queries the server on every step. The master tables load once; if that
        /// load throws, they stay null and the next call tries again.
        /// </summary>
        private async Task ActualizaEstadoProceso(bool fuerzaCarga)
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var deviceId = deviceInfoService.GetDeviceId();

            if (_estadoProceso == null || fuerzaCarga)
            {
                var request = new OnboardingProcesoPendienteRequest()
                {
                    IdDispositivo = deviceId
                };
                var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().ProcesoPendienteOnboarding(request));
                await SetEstadoResponse(response);
            }
            if (_tablasMaestras == null)
            {
                await ObtenerDatosMaestros();
            }
        }

        /// <summary>
        /// There are three outcomes. Null reply or no InfoEstado clears the state. A reply for
        /// another device id also clears it. A reply for this device builds a new EstadoOnboarding.
        /// Every path ends in SaveEstadoProceso, so the local file follows the in-memory state.
        /// </summary>
        private async Task SetEstadoResponse(OnboardingEstadoProcesoResponse result)
        {
            _estadoResponse = result;
            if (_estadoResponse?.InfoEstado != null)
            {
                var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
                var deviceId = deviceInfoService.GetDeviceId();
                // This device-id comparison keeps a reply meant for another device from becoming
                // this device's state.
                if (_estadoResponse.InfoEstado.IdDispositivo == deviceId)
                {
                    _estadoProceso = EstadoOnboarding.Create(_estadoResponse);
                }
                else
                {
                    _estadoProceso = null;
                }
            }
            else
            {
                _estadoProceso = null;
            }
            SaveEstadoProceso();
        }

        /// <summary>
        /// Writes the state to the local file when it exists and deletes the file otherwise. Any
        /// file error is swallowed, so storage failures never interrupt a step, and the in-memory
        /// state stays the one used.
        /// </summary>
        private void SaveEstadoProceso()
        {
            try
            {
                if (_estadoProceso != null)
                {
                    Mvx.IoCProvider.Resolve<IFileService>().WriteTextFile("onboarding.txt", _estadoProceso);
                }
                else
                {
                    Mvx.IoCProvider.Resolve<IFileService>().DeleteFile("onboarding.txt", false);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reports true only when the file reads back as a non-null state. Any read error counts as
        /// no file.
        /// </summary>
        private bool ExisteFicheroDatosOnboarding()
        {
            var existeFichero = false;
            try
            {
                existeFichero = Mvx.IoCProvider.Resolve<IFileService>().ReadTextFile<EstadoOnboarding>("onboarding.txt") != null;
            }
            catch (Exception)
            {
                existeFichero = false;
            }
            return existeFichero;
        }

        /// <summary>
        /// Always throws, so code placed after a call to it does not run.
        /// </summary>
        private void ThrowExceptionEstadoProcesoNulo()
        {
            throw new InvalidOperationException("No se ha encontrado un proceso pendiente para este dispositivo");
        }

        /// <summary>
        /// Loads the master data through the cache service's cached path, keyed by a file name and
        /// the CACHE_SHORTER setting. It then builds the tables and copies the seven dictionaries
        /// to the public lookup properties.
        /// </summary>
        private async Task ObtenerDatosMaestros()
        {
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix("onboarding_dto_maestros.txt", Constants.CACHE_SHORTER, () => Mvx.IoCProvider.Resolve<IOnBoardingService>().ObtenerDatosMaestros(), false);
            _tablasMaestras = new TablasMaestras(response);

            ActividadesIngresos = _tablasMaestras.ActividadesIngresos;
            IngresosAnuales = _tablasMaestras.IngresosAnuales;
            ProcedenciasIngresos = _tablasMaestras.ProcedenciasIngresos;
            Provincias = _tablasMaestras.Provincias;
            SectoresActividad = _tablasMaestras.SectoresActividad;
            TiposActividad = _tablasMaestras.TiposActividad;
            Paises = _tablasMaestras.Paises;
        }

        /// <summary>
        /// Two requests fill one record. The promotional package URL comes from the Jaltatix
        /// resources service, and the rest comes from the commercial-information call. A null
        /// response leaves its fields null.
        /// </summary>
        private async Task PrecargarUrlsRecursos()
        {
            var onboJaltatixService = Mvx.IoCProvider.Resolve<IOnBoardingIberService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // The two service calls run one after the other. _repo is replaced only after both
            // finish, so a failure in either leaves the previous record in place.
            var responseRecursos = await cacheService.GetDataNoCacheJaltatix(() => onboJaltatixService.GetOnboardingRecursos());
            var responseInfoComercial = await cacheService.GetDataNoCache(() => Mvx.IoCProvider.Resolve<IOnBoardingService>().ObtenerInformacionComercial());
            _repo = new RecursosOnboarding
            {
                UrlPaquetePromocional = responseRecursos?.NuevoPaquetePromocional,
                UrlInformacionComercial = responseInfoComercial?.OfertaComercial,
                TextoInformacionProceso = responseInfoComercial?.Proceso,
                UrlVideoPromocional = responseInfoComercial?.VideoPromocional,
                UrlVideoPromocionalNuevaApp = responseInfoComercial?.VideoPromocionalNuevaApp
            };
        }

        /// <summary>
        /// Plain holder for the resource URLs and text. It is filled once per PrecargarUrlsRecursos
        /// call and never updated field by field.
        /// </summary>
        private class RecursosOnboarding
        {
            public string UrlPaquetePromocional { get; set; }
            public string UrlInformacionComercial { get; set; }
            public string TextoInformacionProceso { get; set; }
            public string UrlVideoPromocional { get; set; }
            public string UrlVideoPromocionalNuevaApp { get; set; }
        }

        /// <summary>
        /// Turns the master-data reply into int-keyed lookups. The properties are set only by the
        /// response constructor.
        /// </summary>
        public class TablasMaestras
        {
            private TablasMaestras()
            {
            }

            /// <summary>
            /// Each list's keys are parsed with int.Parse. A non-numeric key throws
            /// FormatException, keys parsing to the same number throw ArgumentException, and a null
            /// response or list throws before any table is returned.
            /// </summary>
            public TablasMaestras(OnboardingObtenerDatosMaestrosResponse result)
            {
                TiposActividad = result.TipoActividad.ToDictionary(x => int.Parse(x.Key), x => x.Value);
                SectoresActividad = result.SectorActividad.ToDictionary(x => int.Parse(x.Key), x => x.Value);
                IngresosAnuales = result.IngresosAnuales.ToDictionary(x => int.Parse(x.Key), x => x.Value);
                ActividadesIngresos = result.ActividadGeneraIngresos.ToDictionary(x => int.Parse(x.Key), x => x.Value);
                ProcedenciasIngresos = result.ProcedenciaFondos.ToDictionary(x => int.Parse(x.Key), x => x.Value);
                Provincias = result.Provincia.ToDictionary(x => int.Parse(x.Key), x => x.Value);
                Paises = result.Paises.ToDictionary(x => int.Parse(x.Key), x => x.Value);
            }

            public IDictionary<int, string> TiposActividad { get; private set; }
            public IDictionary<int, string> SectoresActividad { get; private set; }
            public IDictionary<int, string> IngresosAnuales { get; private set; }
            public IDictionary<int, string> ActividadesIngresos { get; private set; }
            public IDictionary<int, string> ProcedenciasIngresos { get; private set; }
            public IDictionary<int, string> Provincias { get; private set; }
            public IDictionary<int, string> Paises { get; private set; }
        }

        /// <summary>
        /// Document type codes. Those passed to DownloadDocumentoPdf are sent verbatim as the
        /// request's TipoDocumento.
        /// </summary>
        private const string TipoDocumento_DeclaracionDatos = "Declaracion-Datos";
        private const string TipoDocumento_PrecontractualCuenta = "Precontractual-Cuenta";
        private const string TipoDocumento_PrecontractualTarjeta = "Precontractual-Tarjeta";
        private const string TipoDocumento_PrecontractualBanca = "Precontractual-Banca";
        private const string TipoDocumento_PrecontractualAnexoCuenta = "Precontractual-Anexo-Cuenta";
        private const string TipoDocumento_PrecontractualDomiciliacionNomina = "Precontractual-Domiciliacion-Nomina";
        private const string TipoDocumento_ContratoCuenta = "Contrato-Cuenta";
        private const string TipoDocumento_ContratoTarjeta = "Contrato-Tarjeta";
        private const string TipoDocumento_ContratoBanca = "Contrato-Banca";
        private const string TipoDocumento_ContratoAnexoCuenta = "Contrato-Anexo-Cuenta";
        private const string TipoDocumento_ConsentimientoTGSS = "Consentimiento-TGSS";
    }
}
