/*
 * Holds session state for the adviser screens and wraps IMuroService calls for advisers,
 * appointments, conversations, messages and documents. Each backend call goes through
 * ICacheService, either under a named cache file with a short lifetime (pending-message count,
 * next appointment, adviser list) or uncached. Reset must run first to create the private State.
 * DatosMaestros then loads topics, subtopics and file extensions, and ObtenerGestores,
 * ListadoGestores or SeleccionarGestorActivo pick the active adviser and load that adviser's
 * appointment types. Most request builders read the active adviser's Nif, NiciTitular, Email or
 * Nombre, and writes that change cached data clear the matching cache file.
 */
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.Messages;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using System.Globalization;
using TorteZa.Core.Helpers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using System;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.JaltatixManagers
{
    public class MiGestorManager : IMiGestorManager
    {
        /// <summary>
        /// Appointment-type keys compared with the keyTipoCita argument; of the three, only
        /// KEY_PRESENCIAL is read in this class, by CrearCita, to decide whether an address is
        /// sent.
        /// </summary>
        public const string KEY_TELEFONICA = "01";
        public const string KEY_PRESENCIAL = "02";
        public const string KEY_VIDEOLLAMADA = "03";

        /// <summary>
        /// Null until Reset runs. Members that read it with ?. return null or 0 before that, while
        /// those that dereference it directly, such as ProximaCita, DatosMaestros and every request
        /// builder, throw NullReferenceException.
        /// </summary>
        private State _currentState;

        /// <summary>
        /// Replaces the whole state with empty collections and no active adviser, so later listings
        /// start over and choose an adviser again. TiposCita stays empty until
        /// CargarTiposCitaGestor runs for a chosen adviser.
        /// </summary>
        public void Reset()
        {
            _currentState = new State();
            _currentState.GestorActivo = null;
            _currentState.Temas = new List<KeyValuePair<string, string>>();
            _currentState.TiposCita = new List<KeyValuePair<string, string>>();
            _currentState.Subtemas = new List<KeyValuePair<string, string>>();
            _currentState.ExtensionFicheros = new List<string>();
            _currentState.NumeroGestores = 0;
        }

        /// <summary>
        /// Fetches master data without caching and overwrites Temas, ExtensionFicheros and Subtemas
        /// on every call. TiposCita is left alone because it is loaded per adviser.
        /// ModificarConversacion needs Subtemas to hold at least one entry, so this must run before
        /// any conversation is modified.
        /// </summary>
        public async Task DatosMaestros()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerDatosMaestros());
            _currentState.Temas = response.Temas;
            _currentState.ExtensionFicheros = response.Extensiones;
            _currentState.Subtemas = response.SubTemas;
        }

        /// <summary>
        /// Returns the pending-message count for the active adviser. It uses ?. for both the state
        /// and the adviser, so with no adviser chosen the request goes out with a null IdGestor
        /// instead of throwing.
        /// </summary>
        public async Task<int> ObtenerMensajesPendientes()
        {
            try
            {
                var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
                var muroService = Mvx.IoCProvider.Resolve<IMuroService>();
                var request = new ObtenerMensajesPendientesRequest()
                {
                    IdGestor = _currentState?.GestorActivo?.Nif
                };
                // Cached under mi_gestor_mensajes_pendientes.txt. SeleccionarGestorActivo and
                // MarcarConversacionComoLeida clear that file so the next call asks the backend
                // again.
                var response = await cacheService.GetDataCacheJaltatix("mi_gestor_mensajes_pendientes.txt", Constants.CACHE_SHORTER, () => muroService.ObtenerMensajesPendientes(request), true);
                return response.NumeroMensajesPendientes;
            }
            catch (JaltatixBackendException) { return 0; }
        }

        /// <summary>
        /// Unlike ObtenerMensajesPendientes, this throws if no adviser is active, and
        /// JaltatixBackendException is not caught here.
        /// </summary>
        public async Task<DateTime?> ProximaCita()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();
            var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();

            var idGestor = _currentState.GestorActivo.Nif;
            // Cached under mi_gestor_proxima_cita.txt, which CrearCita, EliminarCita and a change
            // of adviser clear so a new or cancelled appointment shows on the next call.
            var response = await cacheService.GetDataCacheJaltatix("mi_gestor_proxima_cita.txt", Constants.CACHE_SHORTER, () => muroService.ObtenerProximaCita(idGestor), true);
            return response.FechaProximaCita;
        }

        /// <summary>
        /// The three getters return the live collections held in State, or null before Reset. The
        /// filter builders call FirstOrDefault on these results, so they require Reset to have run.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Temas()
        {
            return _currentState?.Temas;
        }

        public IEnumerable<string> ExtensionFicheros()
        {
            return _currentState?.ExtensionFicheros;
        }

        public IEnumerable<KeyValuePair<string, string>> TiposCita()
        {
            return _currentState?.TiposCita;
        }

        /// <summary>
        /// Two creator options used by the LoadCitas "Creador" filter: the user's NICI labelled
        /// "Usuario" and the active adviser's Nif labelled "Gestor". The filter value is matched on
        /// the label, and the key goes into the request. Throws if no adviser is active.
        /// </summary>
        public IEnumerable<KeyValuePair<string,string>> Creadores()
        {
            return new List<KeyValuePair<string,string>>
            {
                new KeyValuePair<string, string>(App.Usuario.NICI.ToString(), "Usuario"),
                new KeyValuePair<string, string>(_currentState.GestorActivo.Nif, "Gestor")
            };
        }

        /// <summary>
        /// Turns a byte count into a readable size by dividing by 1024 until the value drops below
        /// 1024 or the unit reaches TB. For example, 1536 bytes becomes 1.5 and order 1, giving
        /// "1.5 KB", and 3,000,000 bytes is divided twice to about 2.86, giving "2.86 MB". An empty
        /// array gives "0 B".
        /// </summary>
        public string CalcularTamanoDocumento(byte[] documentoBytes)
        {
            string[] sizes = { "B", "KB", "MB", "GB", "TB" };
            double len = documentoBytes.Length;
            int order = 0;
            // The order bound keeps the index within the five units, so very large sizes stay in
            // TB and are not pushed past the end of the array.
            while (len >= 1024 && order < sizes.Length - 1)
            {
                order++;
                len = len / 1024;
            }

            // "0.##" prints at most two decimals and drops trailing zeros. String.Format uses the
            // current culture, so the decimal separator follows the device's culture.
            string result = String.Format("{0:0.##} {1}", len, sizes[order]);
            return result;
        }

        /// <summary>
        /// Returns null, without calling the backend, for consult-only private users who lack
        /// SoloConsultaConPlanEmpleo and for users whose operating rules do not allow
        /// MiGestorPermitido. It also returns null when the backend fails, so callers must handle
        /// null.
        /// </summary>
        public async Task<ObtenerGestoresv2Response> ObtenerGestores()
        {
            if (App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta && !App.Usuario.SoloConsultaConPlanEmpleo)
            {
                return null;
            }

            var operativasDataManager = Mvx.IoCProvider.Resolve<IOperativasManager>();
            if (!operativasDataManager.ReglaPermitada(TipoOperativa.MiGestorPermitido))
            {
                return null;
            }

            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            ObtenerGestoresv2Response response;
            try
            {
                // Shares the mi_gestor_listado_gestoresv2.txt cache file with ListadoGestores and
                // ObtenerGestorPrincipalNegocio, so within the cache lifetime all three see the
                // same list.
                response = await cacheService.GetDataCacheJaltatix("mi_gestor_listado_gestoresv2.txt", Constants.CACHE_SHORTER, () => muroService.ObtenerGestoresV2(), true);
            }
            catch (JaltatixBackendException)
            {
                Mvx.IoCProvider.Resolve<ILogger<MiGestorManager>>().LogDebug("ERROR AL OBTENER LOS GESTORES");
                return null;
            }

            // An adviser is chosen only when none is active yet, so a choice made earlier through
            // SeleccionarGestorActivo survives later refreshes of the list.
            if (response.Gestores != null && response.Gestores.Any() && _currentState.GestorActivo == null)
            {
                Gestorv2 gestor;
                // For ClientePrivado only advisers with EsTecnico false are matched against the
                // user's NICI. If none matches, the first adviser in the list is used whatever its
                // EsTecnico value.
                if (App.Usuario.TipoUsuario == TipoDeLogin.ClientePrivado)
                {
                    gestor = response.Gestores.Where(x => !x.EsTecnico).FirstOrDefault(x => x.NiciTitular == App.Usuario.NICI.ToString());
                }
                else
                {
                    gestor = response.Gestores.FirstOrDefault(x => x.NiciTitular == App.Usuario.NICI.ToString());
                }

                if (gestor != null)
                {
                    _currentState.GestorActivo = gestor;
                }
                else
                {
                    _currentState.GestorActivo = response.Gestores.First();
                }

                // Runs only when the active adviser was just chosen here. It replaces TiposCita
                // with that adviser's appointment types.
                await CargarTiposCitaGestor(_currentState.GestorActivo);
            }

            // Stored even when the list is empty or null, so NumeroGestores mirrors the latest
            // listing.
            _currentState.NumeroGestores = response.Gestores?.Count() ?? 0;

            // Published after NumeroGestores is updated, so a handler that reads the count sees
            // the new value. This also happens when the list came back null or empty.
            Mvx.IoCProvider.Resolve<IMvxMessenger>().Publish(new FireRecalculateMenuMessage(this));

            return response;
        }

        /// <summary>
        /// Works like ObtenerGestores but returns an empty list instead of null when gated or on
        /// error. It blocks every ParticularSoloConsulta user, with no exception for
        /// SoloConsultaConPlanEmpleo.
        /// </summary>
        public async Task<IEnumerable<Gestorv2>> ListadoGestores()
        {
            if (App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta)
            {
                return new List<Gestorv2>();
            }

            var operativasDataManager = Mvx.IoCProvider.Resolve<IOperativasManager>();
            if (!operativasDataManager.ReglaPermitada(TipoOperativa.MiGestorPermitido))
            {
                return new List<Gestorv2>();
            }

            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            ObtenerGestoresv2Response response;
            try
            {
                response = await cacheService.GetDataCacheJaltatix("mi_gestor_listado_gestoresv2.txt", Constants.CACHE_SHORTER, () => muroService.ObtenerGestoresV2(), true);
            }
            catch (JaltatixBackendException)
            {
                Mvx.IoCProvider.Resolve<ILogger<MiGestorManager>>().LogDebug("ERROR AL OBTENER LOS GESTORES");
                return new List<Gestorv2>();
            }

            // If the returned list is non-empty, the active adviser is set after this block either
            // way. SeleccionarGestorActivo relies on this when it reads GestorActivo.Nif.
            if (response.Gestores != null && response.Gestores.Any() && _currentState.GestorActivo == null)
            {
                Gestorv2 gestor;
                // ClientePrivado users here are matched only against advisers with EsTecnico
                // false. The fallback also skips EsTecnico advisers, and uses the first adviser
                // in the list if every adviser has EsTecnico set.
                if (App.Usuario.TipoUsuario == TipoDeLogin.ClientePrivado)
                {
                    gestor = response.Gestores.Where(x => !x.EsTecnico).FirstOrDefault(x => x.NiciTitular == App.Usuario.NICI.ToString());
                }
                else
                {
                    gestor = response.Gestores.FirstOrDefault(x => x.NiciTitular == App.Usuario.NICI.ToString());
                }

                if (gestor != null)
                {
                    _currentState.GestorActivo = gestor;
                }
                else if (App.Usuario.TipoUsuario == TipoDeLogin.ClientePrivado)
                {
                    _currentState.GestorActivo = response.Gestores.FirstOrDefault(x => !x.EsTecnico) ?? response.Gestores.First();
                }
                else
                {
                    _currentState.GestorActivo = response.Gestores.First();
                }

                await CargarTiposCitaGestor(_currentState.GestorActivo);
            }

            _currentState.NumeroGestores = response.Gestores?.Count() ?? 0;

            // With a null list the method returns early, so FireRecalculateMenuMessage is not
            // published here, unlike in ObtenerGestores.
            if (response.Gestores == null)
            {
                return new List<Gestorv2>();
            }

            Mvx.IoCProvider.Resolve<IMvxMessenger>().Publish(new FireRecalculateMenuMessage(this));

            return response.Gestores;
        }

        /// <summary>
        /// Looks the Nif up in ListadoGestores and returns false if it is not there, including when
        /// the listing is gated or fails. A match also reloads appointment types, even when the
        /// same adviser stays active.
        /// </summary>
        public async Task<bool> SeleccionarGestorActivo(string nifGestor)
        {
            var gestorSeleccionado = (await ListadoGestores()).FirstOrDefault(x => x.Nif == nifGestor);

            if (gestorSeleccionado != null)
            {
                // GestorActivo cannot be null at this point, because ListadoGestores sets it
                // whenever it returns a non-empty list. The per-adviser caches and mailbox
                // counters are reset only when the adviser actually changes, so the pending count
                // and next appointment are not served for the previous adviser.
                if (_currentState.GestorActivo.Nif != gestorSeleccionado.Nif)
                {
                    var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
                    var buzonManager = Mvx.IoCProvider.Resolve<IBuzonManager>();

                    await cacheService.ClearPrivateData("mi_gestor_mensajes_pendientes.txt");
                    await cacheService.ClearPrivateData("mi_gestor_proxima_cita.txt");

                    buzonManager.ContadoresInicializados = false;
                }

                _currentState.GestorActivo = gestorSeleccionado;
                await CargarTiposCitaGestor(_currentState.GestorActivo);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Loads appointment types without caching, using the adviser's NiciTitular, and overwrites
        /// State.TiposCita, which the TipoCita filters and TiposCita() then read.
        /// </summary>
        private async Task CargarTiposCitaGestor(Gestorv2 gestorSeleccionado)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new ObtenerTipoCitasGestorRequest { NiciTitular = gestorSeleccionado.NiciTitular };

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerTiposCitas(request));

            _currentState.TiposCita = response.TipoCitas;
        }

        /// <summary>
        /// Returns the active adviser if one is set. Otherwise ListadoGestores runs, which itself
        /// picks an adviser, and then SeleccionarGestorActivo is called with the first adviser in
        /// the list. Returns null when the list is empty or gated.
        /// </summary>
        public async Task<Gestorv2> DatosGestorActivo()
        {
            if (_currentState.GestorActivo != null)
            {
                return _currentState.GestorActivo;
            }

            var listadoGestores = await ListadoGestores();

            if (listadoGestores != null && listadoGestores.Any())
            {
                var gestorPrincipal = listadoGestores.First();

                if (await SeleccionarGestorActivo(gestorPrincipal.Nif))
                {
                    return _currentState.GestorActivo;
                }
                else
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Takes the adviser id from the caller rather than from the state, so it works for any
        /// adviser and does not need one to be active.
        /// </summary>
        public async Task<EstadoGestor> ObtenerEstadoGestor(string idGestor)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerEstadoGestor(idGestor));

            return response.EstadoGestor;
        }

        /// <summary>
        /// Zero before Reset and before any listing has run. Otherwise it is the count stored by
        /// the latest ObtenerGestores or ListadoGestores call.
        /// </summary>
        public int NumeroGestores
        {
            get
            {
                return _currentState?.NumeroGestores ?? 0;
            }
        }

        /// <summary>
        /// Reads the shared cached adviser list directly and ignores both the active adviser and
        /// the gating checks used by the listing methods. It returns the first adviser with
        /// EsTecnico false as a contact item, with Puesto in upper case.
        /// </summary>
        public async Task<MiGestorInfoContactoListItemView> ObtenerGestorPrincipalNegocio()
        {
            try
            {
                var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
                var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

                var response = await cacheService.GetDataCacheJaltatix("mi_gestor_listado_gestoresv2.txt", Constants.CACHE_SHORTER, () => muroService.ObtenerGestoresV2(), true);

                if (response.Gestores != null && response.Gestores.Any())
                {
                    var gestor = response.Gestores?.FirstOrDefault(g => g.EsTecnico == false);

                    if (gestor != null)
                    {
                        return new MiGestorInfoContactoListItemView()
                        {
                            Nombre = gestor.Nombre,
                            Telefono = gestor.Telefono,
                            Email = gestor.Email,
                            Rol = gestor.Puesto.ToUpper(),
                            Foto = gestor.Foto
                        };
                    }

                    // An empty item, not null, comes back when no non-EsTecnico adviser exists,
                    // when the list is empty and when the backend fails, so callers always receive
                    // an object.
                    return new MiGestorInfoContactoListItemView();
                }

                return new MiGestorInfoContactoListItemView();
            }
            catch (JaltatixBackendException)
            {
                Mvx.IoCProvider.Resolve<ILogger<MiGestorManager>>().LogDebug("ERROR AL OBTENER GESTOR PRINCIPAL NEGOCIO");
                return new MiGestorInfoContactoListItemView();
            }

        }

        /// <summary>
        /// Builds an appointment query for the active adviser, newest first, from a list of
        /// key/value filters, and sends it uncached. Throws if no adviser is active.
        /// </summary>
        public async Task<ObtenerCitasResponse> LoadCitas(bool citasActivas, IEnumerable<TorteZa.Core.Models.KeyValueString> filtrosAplicados, int cantidadActual = -1)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new ObtenerCitasRequest
            {
                Activa = citasActivas,
                IdGestor = _currentState.GestorActivo.Nif,
                NiciTitular = new List<string> { _currentState.GestorActivo.NiciTitular },
                Orden = "FECHA_DESC",
            };

            // Paging offset. The default -1 and zero leave UltimoRegistro unset, and only a
            // positive count of rows already loaded is sent.
            if (cantidadActual > 0)
            {
                request.UltimoRegistro = cantidadActual;
            }

            string filtroAsunto = filtrosAplicados?.FirstOrDefault(x => x.Key == "Asunto")?.Value;
            if (!string.IsNullOrEmpty(filtroAsunto))
            {
                request.Asunto = filtroAsunto;
            }

            string filtroTema = filtrosAplicados?.FirstOrDefault(x => x.Key == "Tema")?.Value;
            // The filter holds the topic's display text, which is mapped back to its key through
            // Temas(). When nothing matches, the default pair has a null Value, so no topic is
            // sent.
            var pairTema = Temas().FirstOrDefault(x => x.Value == filtroTema);

            if (!string.IsNullOrEmpty(filtroTema) && !string.IsNullOrEmpty(pairTema.Value))
            {
                request.Tema = new List<string> { pairTema.Key };
            }

            string filtroCreador = filtrosAplicados?.FirstOrDefault(x => x.Key == "Creador")?.Value;

            if (!string.IsNullOrEmpty(filtroCreador))
            {
                var pairCreador = Creadores().FirstOrDefault(x => x.Value == filtroCreador);
                if (!string.IsNullOrEmpty(filtroCreador))
                {
                    request.Creador = new List<string> { pairCreador.Key };
                }
            }

            var filtroTipo = filtrosAplicados?.FirstOrDefault(x => x.Key == "TipoCita")?.Value;
            // TiposCita() is filled only by CargarTiposCitaGestor, so the lookup needs an adviser
            // to have been chosen through one of the listing or selection methods.
            var pairTipo = TiposCita().FirstOrDefault(x => x.Value == filtroTipo);

            if (!string.IsNullOrEmpty(filtroTipo))
            {
                request.TipoCita = new List<string> { pairTipo.Key };
            }

            var filtroFechaDesde = filtrosAplicados?.FirstOrDefault(x => x.Key == "FechaInicio")?.Value;

            if (!string.IsNullOrEmpty(filtroFechaDesde))
            {
                // Only the last space-separated token is parsed, so a value of some label text, a
                // space and then a dd/MM/yyyy date yields that date. Anything else in that token
                // makes ParseExact throw FormatException.
                request.FechaDesde = DateTime.ParseExact(filtroFechaDesde.Split(' ').Last(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            }

            var filtroFechaHasta = filtrosAplicados?.FirstOrDefault(x => x.Key == "FechaFin")?.Value;

            if (!string.IsNullOrEmpty(filtroFechaHasta))
            {
                request.FechaHasta = DateTime.ParseExact(filtroFechaHasta.Split(' ').Last(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            }

            // The preset ranges are applied after the explicit dates and each one sets both ends,
            // so any preset replaces FechaInicio and FechaFin. If several presets are present, the
            // last one checked, AnioActual, wins.
            var filtroActual = filtrosAplicados?.FirstOrDefault(x => x.Key == "MesActual")?.Value;

            if (!string.IsNullOrEmpty(filtroActual))
            {
                request.FechaDesde = Helpers.Extensions.GetActualMonthBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var filtroMesAnterior = filtrosAplicados?.FirstOrDefault(x => x.Key == "MesAnterior")?.Value;

            if (!string.IsNullOrEmpty(filtroMesAnterior))
            {
                request.FechaDesde = Helpers.Extensions.GetLastMonthBegin(DateTime.Now);
                request.FechaHasta = Helpers.Extensions.GetLastMonthEnd(DateTime.Now);
            }

            var filtroUltimo90Dias = filtrosAplicados?.FirstOrDefault(x => x.Key == "Ultimos90Dias")?.Value;

            if (!string.IsNullOrEmpty(filtroUltimo90Dias))
            {
                request.FechaDesde = Helpers.Extensions.GetLast90DaysBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var filtroAnioActual = filtrosAplicados?.FirstOrDefault(x => x.Key == "AnioActual")?.Value;

            if (!string.IsNullOrEmpty(filtroAnioActual))
            {
                request.FechaDesde = Helpers.Extensions.GetActualYearBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerCitas(request));
            return response;
        }


        /// <summary>
        /// Creates an appointment with the active adviser, filling adviser and holder fields from
        /// the state and App.Usuario. Returns the new appointment's id.
        /// </summary>
        public async Task<Guid> CrearCita(string temaSeleccionado, string asunto, DateTime fecha, string keyTipoCita, string direccion, string? observaciones)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new CrearCitaRequest
            {
                IdGestor = _currentState.GestorActivo.Nif,
                ContactoGestor = _currentState.GestorActivo.Email,
                NombreGestor = _currentState.GestorActivo.Nombre,
                Direccion = keyTipoCita == KEY_PRESENCIAL ? direccion : null,
                NiciTitular = _currentState.GestorActivo.NiciTitular,
                NombreTitular = App.Usuario.NombreCompleto,
                PersonaContacto = App.Usuario.NombreCompleto,
                Asunto = asunto,
                Tema = temaSeleccionado,
                DiaHoraCita = fecha,
                TipoCita = keyTipoCita,
                Observaciones = observaciones
            };

            // The next-appointment cache is cleared after the create call returns, so the
            // following ProximaCita fetches fresh data. If the call throws, the cache is left as
            // it was.
            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.CrearCita(request));
            {
                await cacheService.ClearPrivateData("mi_gestor_proxima_cita.txt");
            }

            return response.IdCita;
        }

        /// <summary>
        /// Cancels the appointment and then clears the next-appointment cache, for the same reason
        /// as CrearCita. Returns the backend's Cancelada flag.
        /// </summary>
        public async Task<bool> EliminarCita(Guid idCita)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.CancelarCita(idCita));

            {
                await cacheService.ClearPrivateData("mi_gestor_proxima_cita.txt");
            }

            return response.Cancelada;
        }

        public async Task<ObtenerAgendaGestorResponse> ObtenerAgendaCitasGestor(DateTime fechaFin, string email = null)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            // Uses the given email, falling back to the active adviser's. This fallback throws if
            // no adviser is active and no email was passed.
            var _email = email ?? _currentState.GestorActivo.Email;

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerAgendaGestor(_email));
            return response;
        }

        public async Task<ObtenerAgendaGestorDiaResponse> ObtenerAgendaGestorDia(DateTime dia, string email = null)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new ObtenerAgendaGestorDiaRequest
            {
                Dia = dia,
                Email = email ?? _currentState.GestorActivo.Email,
            };

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerAgendaGestorDia(request));
            return response;
        }

        /// <summary>
        /// Same filter handling as LoadCitas, minus the creator and appointment-type filters. An
        /// empty or missing idGestor is sent as null, and the active adviser is not used.
        /// </summary>
        public async Task<ObtenerCabecerasConversacionesResponse> PreviewConversaciones(bool activas, IEnumerable<KeyValueString> filtrosAplicados, int cantidadActual = -1, string idGestor = "")
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new ObtenerCabecerasConversacionesRequest
            {
                ConversacionesActivas = activas,
                IdGestor = !string.IsNullOrEmpty(idGestor) ? idGestor : null,
                Orden = "FECHA_DESC"
            };

            if (cantidadActual > 0)
            {
                request.UltimoRegistro = cantidadActual;
            }

            string filtroAsunto = filtrosAplicados?.FirstOrDefault(x => x.Key == "Asunto")?.Value;
            if (!string.IsNullOrEmpty(filtroAsunto))
            {
                request.Asunto = filtroAsunto;
            }

            string filtroTema = filtrosAplicados?.FirstOrDefault(x => x.Key == "Tema")?.Value;
            var pairTema = Temas().FirstOrDefault(x => x.Value == filtroTema);

            if (!string.IsNullOrEmpty(filtroTema) && !string.IsNullOrEmpty(pairTema.Value))
            {
                request.Tema = new List<string> { pairTema.Key };
            }

            var filtroFechaInicio = filtrosAplicados?.FirstOrDefault(x => x.Key == "FechaInicio")?.Value;

            if (!string.IsNullOrEmpty(filtroFechaInicio))
            {
                request.FechaDesde = DateTime.ParseExact(filtroFechaInicio.Split(' ').Last(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            }

            var filtroFechaFin = filtrosAplicados?.FirstOrDefault(x => x.Key == "FechaFin")?.Value;

            if (!string.IsNullOrEmpty(filtroFechaFin))
            {
                request.FechaHasta = DateTime.ParseExact(filtroFechaFin.Split(' ').Last(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            }

            var filtroActual = filtrosAplicados?.FirstOrDefault(x => x.Key == "MesActual")?.Value;

            if (!string.IsNullOrEmpty(filtroActual))
            {
                request.FechaDesde = Helpers.Extensions.GetActualMonthBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var filtroMesAnterior = filtrosAplicados?.FirstOrDefault(x => x.Key == "MesAnterior")?.Value;

            if (!string.IsNullOrEmpty(filtroMesAnterior))
            {
                request.FechaDesde = Helpers.Extensions.GetLastMonthBegin(DateTime.Now);
                request.FechaHasta = Helpers.Extensions.GetLastMonthEnd(DateTime.Now);
            }

            var filtroUltimo90Dias = filtrosAplicados?.FirstOrDefault(x => x.Key == "Ultimos90Dias")?.Value;

            if (!string.IsNullOrEmpty(filtroUltimo90Dias))
            {
                request.FechaDesde = Helpers.Extensions.GetLast90DaysBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var filtroAnioActual = filtrosAplicados?.FirstOrDefault(x => x.Key == "AnioActual")?.Value;

            if (!string.IsNullOrEmpty(filtroAnioActual))
            {
                request.FechaDesde = Helpers.Extensions.GetActualYearBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerCabecerasConversaciones(request));
            return response;
        }

        /// <summary>
        /// Opens a conversation with the active adviser and returns its id. Topic and subject are
        /// passed through as given.
        /// </summary>
        public async Task<Guid> CrearConversacion(string asunto, string temaSeleccionado)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new CrearConversacionRequest
            {
                Asunto = asunto,
                IdGestor = _currentState.GestorActivo.Nif,
                NiciTitular = _currentState.GestorActivo.NiciTitular,
                NombreTitular = App.Usuario.NombreCompleto,
                NombreGestor = _currentState.GestorActivo.Nombre,
                PersonaContacto = App.Usuario.NombreCompleto,
                Tema = temaSeleccionado,
            };

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.CrearConversacion(request));
            return response.IdConversacion;
        }

        public async Task<ObtenerConversacionResponse> ObtenerMensajesConversacion(Guid idConversacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerConversacion(idConversacion.ToString()));
            return response;
        }

        public async Task<bool> ModificarConversacion(Guid idConversacion, string asunto, string tema, bool conversacionActiva)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            // Active maps to 1 and inactive to 0. The subtopic is always the first key in
            // Subtemas, so First() throws InvalidOperationException unless DatosMaestros has
            // loaded at least one.
            var request = new ModificarConversacionRequest
            {
                Asunto = asunto,
                Tema = tema,
                Estado = conversacionActiva == true ? 1 : 0,
                Subtema = _currentState.Subtemas.First().Key
            };

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ModificarConversacion(request, idConversacion.ToString()));
            return response.Modificado;
        }

        /// <summary>
        /// The request carries no fields; the conversation id identifies what is confirmed. Nothing
        /// local changes unless the backend reports Confirmados.
        /// </summary>
        public async Task MarcarConversacionComoLeida(Guid idConversacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new ConfirmarMensajeRequest();

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ConfirmarMensajes(request, idConversacion.ToString()));

            if (response.Confirmados)
            {
                // The cache file is cleared before ObtenerMensajesPendientes runs, so that call
                // goes to the backend and re-caches the new count. Its return value is not used
                // here.
                await cacheService.ClearPrivateData("mi_gestor_mensajes_pendientes.txt");
                await ObtenerMensajesPendientes();

                var buzonManager = Mvx.IoCProvider.Resolve<IBuzonManager>();
                buzonManager.ContadoresInicializados = false;
            }
        }

        /// <summary>
        /// Sends a message to the active adviser and then, when needed, reactivates the
        /// conversation and pushes a real-time notice. The attachment is added only for a non-null,
        /// non-empty byte array and is sent as Base64.
        /// </summary>
        public async Task<CrearMensajeResponse> EnviarMensaje(Guid idConversacion, bool convActiva, string asunto, string tema, string texto, byte[] documento = null, string nombreDocumento = null, string tamanoDocumento = null)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();
            var signalRService = Mvx.IoCProvider.Resolve<IMuroSignalRService>();

            var request = new CrearMensajeRequest
            {
                Texto = texto,
                Receptor_Mensaje = _currentState.GestorActivo.Nif
            };

            if (documento != null && documento.Any())
            {
                request.Adjunto = new AdjuntoRequest
                {
                    Data = Convert.ToBase64String(documento),
                    Nombre_Adjunto = nombreDocumento,
                    Tamanyo = tamanoDocumento,
                };
            }

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.CrearMensaje(request, idConversacion.ToString()));

            // An inactive conversation is reactivated through ModificarConversacion after the
            // message has been created. That call needs Subtemas to be non-empty.
            if (!convActiva)
            {
                await ModificarConversacion(idConversacion, asunto, tema, true);
            }

            if (response != null)
            {
                // The SignalR push is skipped when the backend returns an empty message id and in
                // demo mode. The target connection id is looked up by the active adviser's Nif for
                // this conversation.
                if (response.IdMensaje != Guid.Empty && !ApiSettings.ModoDemoActivo)
                {
                    var connId = await ObtenerConexion(idConversacion);
                    await EnviarMensajePorSignalR(idConversacion, connId, response.IdMensaje, response.IdDocumento, texto, nombreDocumento, tamanoDocumento);
                }
            }

            return response;
        }

        /// <summary>
        /// Lists the documents in one conversation for the active adviser, with the same name,
        /// topic and date filters as ListadoDocumentos.
        /// </summary>
        public async Task<ObtenerDocumentosResponse> DocumentosConversacion(Guid idConversacion, IEnumerable<KeyValueString> filtrosAplicados, int cantidadActual = -1)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new ObtenerDocumentosRequest
            {
                IdGestor = _currentState.GestorActivo.Nif,
                IdConversacion = idConversacion,
                Orden = "FECHA_DESC"
            };

            if (cantidadActual > 0)
            {
                request.UltimoRegistro = cantidadActual;
            }

            string filtroNombre = filtrosAplicados?.FirstOrDefault(x => x.Key == "Nombre")?.Value;
            if (!string.IsNullOrEmpty(filtroNombre))
            {
                request.Nombre = filtroNombre;
            }

            string filtroTema = filtrosAplicados?.FirstOrDefault(x => x.Key == "Tema")?.Value;
            var pairTema = Temas().FirstOrDefault(x => x.Value == filtroTema);

            if (!string.IsNullOrEmpty(filtroTema) && !string.IsNullOrEmpty(pairTema.Value))
            {
                request.Tema = new List<string> { pairTema.Key };
            }

            var filtroFechaInicio = filtrosAplicados?.FirstOrDefault(x => x.Key == "FechaInicio")?.Value;

            if (!string.IsNullOrEmpty(filtroFechaInicio))
            {
                request.FechaDesde = DateTime.ParseExact(filtroFechaInicio.Split(' ').Last(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            }

            var filtroFechaFin = filtrosAplicados?.FirstOrDefault(x => x.Key == "FechaFin")?.Value;

            if (!string.IsNullOrEmpty(filtroFechaFin))
            {
                request.FechaHasta = DateTime.ParseExact(filtroFechaFin.Split(' ').Last(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            }

            var filtroActual = filtrosAplicados?.FirstOrDefault(x => x.Key == "MesActual")?.Value;

            if (!string.IsNullOrEmpty(filtroActual))
            {
                request.FechaDesde = Helpers.Extensions.GetActualMonthBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var filtroMesAnterior = filtrosAplicados?.FirstOrDefault(x => x.Key == "MesAnterior")?.Value;

            if (!string.IsNullOrEmpty(filtroMesAnterior))
            {
                request.FechaDesde = Helpers.Extensions.GetLastMonthBegin(DateTime.Now);
                request.FechaHasta = Helpers.Extensions.GetLastMonthEnd(DateTime.Now);
            }

            var filtroUltimo90Dias = filtrosAplicados?.FirstOrDefault(x => x.Key == "Ultimos90Dias")?.Value;

            if (!string.IsNullOrEmpty(filtroUltimo90Dias))
            {
                request.FechaDesde = Helpers.Extensions.GetLast90DaysBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var filtroAnioActual = filtrosAplicados?.FirstOrDefault(x => x.Key == "AnioActual")?.Value;

            if (!string.IsNullOrEmpty(filtroAnioActual))
            {
                request.FechaDesde = Helpers.Extensions.GetActualYearBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerDocumentos(request));
            return response;
        }

        public async Task<bool> EditarMensajeConversacion(Guid idConversacion, Guid idMensaje, string textoNuevo)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new ModificarMensajeRequest
            {
                IdMensaje = idMensaje,
                Texto = textoNuevo,
            };

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ModificarMensaje(request, idConversacion));
            return response.Actualizado;
        }

        public async Task<bool> EliminarMensajeConversacion(Guid idConversacion, Guid idMensaje)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new BorrarMensajeRequest
            {
                IdMensaje = idMensaje
            };

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.BorrarMensaje(request, idConversacion));
            return response.Borrado;
        }

        public async Task<bool> DeshacerEliminarMensajeConversacion(Guid idConversacion, Guid idMensaje)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new DesborrarMensajeRequest
            {
                IdMensaje = idMensaje
            };

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.DesborrarMensaje(request, idConversacion));
            return response.Desborrado;
        }

        /// <summary>
        /// Uncached passthrough that returns the backend response unchanged.
        /// </summary>
        public async Task<GetVisibleSoloConsultaResponse> ObtenerVisibilidadSoloConsulta()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerVisibilidadSoloConsulta());
            return response;
        }

        /// <summary>
        /// Document listing across conversations. An empty idGestor is sent as null and the active
        /// adviser is not read, so this works before any adviser is chosen, provided Reset has run
        /// for Temas().
        /// </summary>
        public async Task<ObtenerDocumentosResponse> ListadoDocumentos(IEnumerable<KeyValueString> filtrosAplicados, int cantidadActual = -1, string idGestor = "")
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var request = new ObtenerDocumentosRequest
            {
                IdGestor = !string.IsNullOrEmpty(idGestor) ? idGestor : null,
                Orden = "FECHA_DESC"
            };

            if (cantidadActual > 0)
            {
                request.UltimoRegistro = cantidadActual;
            }

            string filtroNombre = filtrosAplicados?.FirstOrDefault(x => x.Key == "Nombre")?.Value;
            if (!string.IsNullOrEmpty(filtroNombre))
            {
                request.Nombre = filtroNombre;
            }

            string filtroTema = filtrosAplicados?.FirstOrDefault(x => x.Key == "Tema")?.Value;
            var pairTema = Temas().FirstOrDefault(x => x.Value == filtroTema);

            if (!string.IsNullOrEmpty(filtroTema) && !string.IsNullOrEmpty(pairTema.Value))
            {
                request.Tema = new List<string> { pairTema.Key };
            }

            var filtroFechaInicio = filtrosAplicados?.FirstOrDefault(x => x.Key == "FechaInicio")?.Value;

            if (!string.IsNullOrEmpty(filtroFechaInicio))
            {
                request.FechaDesde = DateTime.ParseExact(filtroFechaInicio.Split(' ').Last(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            }

            var filtroFechaFin = filtrosAplicados?.FirstOrDefault(x => x.Key == "FechaFin")?.Value;

            if (!string.IsNullOrEmpty(filtroFechaFin))
            {
                request.FechaHasta = DateTime.ParseExact(filtroFechaFin.Split(' ').Last(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            }

            var filtroActual = filtrosAplicados?.FirstOrDefault(x => x.Key == "MesActual")?.Value;

            if (!string.IsNullOrEmpty(filtroActual))
            {
                request.FechaDesde = Helpers.Extensions.GetActualMonthBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var filtroMesAnterior = filtrosAplicados?.FirstOrDefault(x => x.Key == "MesAnterior")?.Value;

            if (!string.IsNullOrEmpty(filtroMesAnterior))
            {
                request.FechaDesde = Helpers.Extensions.GetLastMonthBegin(DateTime.Now);
                request.FechaHasta = Helpers.Extensions.GetLastMonthEnd(DateTime.Now);
            }

            var filtroUltimo90Dias = filtrosAplicados?.FirstOrDefault(x => x.Key == "Ultimos90Dias")?.Value;

            if (!string.IsNullOrEmpty(filtroUltimo90Dias))
            {
                request.FechaDesde = Helpers.Extensions.GetLast90DaysBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var filtroAnioActual = filtrosAplicados?.FirstOrDefault(x => x.Key == "AnioActual")?.Value;

            if (!string.IsNullOrEmpty(filtroAnioActual))
            {
                request.FechaDesde = Helpers.Extensions.GetActualYearBegin(DateTime.Now);
                request.FechaHasta = DateTime.Now;
            }

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerDocumentos(request));
            return response;
        }

        /// <summary>
        /// Fetches one document uncached and returns only its Documento part.
        /// </summary>
        public async Task<Documento> DescargarDocumento(Guid idDocumento)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerDocumento(idDocumento.ToString()));
            return response.Documento;
        }

        public async Task<bool> EliminarDocumento(Guid idDocumento)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.BorrarDocumento(idDocumento));
            return response.Borrado;
        }

        /// <summary>
        /// Asks the backend for the SignalR connection id registered for the active adviser's Nif
        /// and this conversation. EnviarMensajePorSignalR uses it as the target of SendMessage.
        /// </summary>
        public async Task<string> ObtenerConexion(Guid idConversacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var reqObtenerConexion = new ObtenerConexionRequest
            {
                IdUsuario = _currentState.GestorActivo.Nif,
                IdConversacion = idConversacion
            };

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.ObtenerConexion(reqObtenerConexion));
            return response.Conexion_Signal;
        }

        /// <summary>
        /// Registers the given hub connection id with the backend. EnviarMensajePorSignalR calls it
        /// right after opening a new hub connection.
        /// </summary>
        public async Task<bool> InsertarConexion(string conexionSignal)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var muroService = Mvx.IoCProvider.Resolve<IMuroService>();

            var reqInsertarConexion = new InsertarConexionRequest
            {
                Conexion_Signal = conexionSignal
            };

            var response = await cacheService.GetDataNoCacheJaltatix(() => muroService.InsertarConexion(reqInsertarConexion));
            return response.Insertado;
        }


        /// <summary>
        /// Builds the hub payload from the message just created: sender is the user's NICI,
        /// receiver is the active adviser's Nif, and the timestamp is the local time at sending.
        /// </summary>
        private async Task EnviarMensajePorSignalR(Guid idConversacion, string idConexionEnviar, Guid idMensaje, Guid? idDocumento, string texto, string nombreDocumento, string tamanoDocumento)
        {
            var muroSignalRService = Mvx.IoCProvider.Resolve<IMuroSignalRService>();

            var muroMsg = new MuroSendMessage
            {
                idMensaje = idMensaje.ToString(),
                emisor_Mensaje = App.Usuario.NICI.ToString(),
                idConversacion = idConversacion.ToString(),
                esGestor = false,
                estado = 0,
                fecha = DateTime.Now,
                texto = texto,
                receptor_Mensaje = _currentState.GestorActivo.Nif,
            };

            // The attachment block is added only when the backend returned a document id for the
            // message.
            if (idDocumento != null)
            {
                muroMsg.adjunto = new MuroSendMessage.Adjunto
                {
                    idDocumento = idDocumento.ToString(),
                    estado = 2,
                    nombre_Adjunto = nombreDocumento,
                    tamanyo = tamanoDocumento
                };
            }

            // An existing hub connection is reused. Otherwise one is opened with the user's
            // identity token, and its ConnectionId is registered through InsertarConexion before
            // the message is sent.
            var hubConnection = muroSignalRService.ConexionActiva();
            if (hubConnection == null)
            {
                hubConnection = await muroSignalRService.AbrirConexion(App.Usuario.TokenIdentity);
                await InsertarConexion(hubConnection.ConnectionId);
            }

            // Invokes the hub method "SendMessage" with the target connection id and the payload
            // serialized to JSON by Newtonsoft.Json.
            await hubConnection.InvokeAsync("SendMessage", idConexionEnviar, JsonConvert.SerializeObject(muroMsg));
        }

        /// <summary>
        /// Mutable state shared by every method of the manager. Reset replaces it, DatosMaestros
        /// fills the master lists, the listing and selection methods set GestorActivo, TiposCita
        /// and NumeroGestores, and the request builders read from it.
        /// </summary>
        private class State
        {
            public Gestorv2 GestorActivo;
            public IEnumerable<KeyValuePair<string, string>> Temas;
            public IEnumerable<KeyValuePair<string, string>> TiposCita;
            public IEnumerable<KeyValuePair<string, string>> Subtemas;
            public List<KeyValuePair<string, string>> Creadores;
            public IEnumerable<string> ExtensionFicheros;
            public int NumeroGestores;
        }
    }
}
