/*
 * Coordinates push-notification setup for the signed-in user. Each method resolves its services
 * from the MvvmCross IoC container, reads device identity (push token, model, OS version, device
 * id), builds a contract request and sends it through the cache service, mostly via its no-cache
 * Jaltatix variant. A private Status object holds the per-session prompt flags. Successful device
 * registration, deregistration and bulk removals clear the pending-restore flag, and Reset
 * replaces the object. ValidaProcesoAlta and ValidaRestaurarConfiguracion decide which prompt to
 * show by combining those flags with the profile in App.Usuario, the backend's device list and a
 * small local file. Several methods dereference App.Usuario directly, so they expect a user to be
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers.Notificaciones;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;
using MvvmCross;

namespace TorteZa.Core.Managers
{
    /// <summary>
    /// The only state carried between calls is _status. Every service is resolved again inside each
    /// method rather than held in fields.
    /// </summary>
    public class NotificacionesManager : INotificacionesManager
    {
        public const string TRANSACTIONS = "transactions";
        public const string ACCOUNTS = "accounts";
        public const string INGRESO_CUENTA = "ingreso_cuenta";
        public const string GASTO_CUENTA = "gasto_cuenta";
        public const string DISPONIBLE = "accounts_available_amount";

        /// <summary>
        /// Per-instance session flags, all false at construction. Reset replaces the object instead
        /// of clearing its fields one by one.
        /// </summary>
        private Status _status = new Status();

        public NotificacionesManager()
        {

        }

        /// <summary>
        /// Discards every session flag at once. After this, ValidaProcesoAlta and
        /// ValidaRestaurarConfiguracion can return true again even if a prompt was already marked
        /// as shown.
        /// </summary>
        public void Reset()
        {
            _status = new Status();
        }

        /// <summary>
        /// Compares the signed-in user's NICI with the user number the backend has bound to this
        /// device. GetNiciPorDispositivo returns 0 on any failure, so a failed lookup gives false
        /// unless the user's own NICI is 0.
        /// </summary>
        public async Task<bool> EsDispositivoRegistradoAlUsuario()
        {
            var hipoteticoNici = App.Usuario.NICI;
            var nici = await GetNiciPorDispositivo();
            return hipoteticoNici == nici;
        }

        /// <summary>
        /// Sets AcceptTerms in the in-memory profile before saving, so the persisted configuration
        /// carries it. NecesitaPrimeraConfiguracionNotificacionesPfm reads the same flag and
        /// returns false after this completes.
        /// </summary>
        public async Task RegistrarPrimeraConfiguracionNotificacionesPfm()
        {
            App.Usuario.Perfil.Configuracion.Notificaciones.AcceptTerms = true;
            var manager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();
            await manager.GuardarPerfilConfiguracion();
        }

        public bool NecesitaPrimeraConfiguracionNotificacionesPfm()
        {
            return !App.Usuario.Perfil.Configuracion.Notificaciones.AcceptTerms;
        }

        /// <summary>
        /// Registers this device's push token, model, OS version and device id with the
        /// notification backend. Returns true only when the call completes and its Result is true.
        /// A missing token, any exception from the services, or a false Result all return false
        /// without rethrowing. Success also clears the pending-restore flag.
        /// </summary>
        public async Task<bool> RegistroDispositivo()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var pushNotificationService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var deviceInfoService = Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            var deviceService = Mvx.IoCProvider.Resolve<IDevicePushNotificationService>();
            var hasError = false;
            try
            {
                var notificationDeviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
                // An empty push token means, as the exception text says, that the notification
                // service did not start properly. Throwing here lands in this method's own catch,
                // so the caller just gets false.
                if (String.IsNullOrEmpty(deviceService.NotificationDeviceId))
                {
                    throw new ArgumentNullException("El servicio de notificaciones no se ha iniciado correctamente");
                }
                var request = new RegistrarDispositivoRequest()
                {
                    Token = deviceService.NotificationDeviceId,
                    DeviceModel = deviceInfoService.Model(),
                    OsVersion = deviceInfoService.DeviceOSVersionString(),
                    DeviceId = notificationDeviceInfoService.GetDeviceId()
                };

                // The lambda defers the service call so the cache service runs it. Only the
                // response's Result decides success.
                var respuesta = await cacheService.GetDataNoCacheJaltatix(() => pushNotificationService.RegistroDispositivo(request));
                hasError = !respuesta.Result;
            }
            catch (Exception e)
            {
                hasError = true;
            }
            if (!hasError)
            {
                RestaurarConfiguracionPendienteMostrar(false);
            }

            return !hasError;
        }

        /// <summary>
        /// Registration variant that reports why it failed. It checks push token, model, OS version
        /// and device id in that order. For the first empty one it throws with a short code text,
        /// which the catch copies into Message. Example: a token and model are present but the OS
        /// version string is empty, so the result is Result false with Message " - 2". With all
        /// four present it delegates to RegistroDispositivo.
        /// </summary>
        public async Task<NotificacionesDefaultResponse> RegistroDispositivo2()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var pushNotificationService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var deviceInfoService = Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            var deviceService = Mvx.IoCProvider.Resolve<IDevicePushNotificationService>();
            var result = new NotificacionesDefaultResponse();
            result.Result = false;
            try
            {
                var notificationDeviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
                if (String.IsNullOrEmpty(deviceService.NotificationDeviceId))
                {
                    throw new Exception(" - 0");
                }

                if (String.IsNullOrEmpty(deviceInfoService.Model()))
                {
                    throw new Exception(" - 1");
                }


                if (String.IsNullOrEmpty(deviceInfoService.DeviceOSVersionString()))
                {
                    throw new Exception(" - 2");
                }

                if (String.IsNullOrEmpty(notificationDeviceInfoService.GetDeviceId()))
                {
                    throw new Exception(" - 3");
                }

                // RegistroDispositivo reads the same device values again and returns only a bool.
                // Any failure inside it therefore yields Result false with an empty Message, not a
                // code.
                result = new NotificacionesDefaultResponse() { Result = await RegistroDispositivo(), Message = "" } ?? new NotificacionesDefaultResponse() { Result = false, Message = "" };
            }
            catch (Exception e)
            {
                result.Result = false;
                result.Message = e.Message;
            }
            if (result.Result)
            {
                RestaurarConfiguracionPendienteMostrar(false);
            }

            return result;
        }

        /// <summary>
        /// Removes this device from the backend using only its device id. It follows the same rules
        /// as RegistroDispositivo: any exception or a false Result gives false, and success clears
        /// the pending-restore flag.
        /// </summary>
        public async Task<bool> DesregistroDispositivo()
        {
            var header = new HeaderJaltatix(App.Usuario);
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var pushNotificationService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var hasError = false;
            try
            {
                var request = new DesregistrarDispositivoRequest()
                {
                    DeviceId = deviceInfoService.GetDeviceId()
                };
                var respuesta = await cacheService.GetDataNoCacheJaltatix(() => pushNotificationService.DesregistroDispositivo(request));
                hasError = !respuesta.Result;
            }
            catch (Exception e)
            {
                hasError = true;
            }
            if (!hasError)
            {
                RestaurarConfiguracionPendienteMostrar(false);
            }
            return !hasError;
        }

        /// <summary>
        /// Cancels every PFM event alert for the user with an empty request. Unlike the
        /// registration methods, it checks the response's Error flag instead of Result. It has no
        /// catch, so exceptions from the call reach the caller.
        /// </summary>
        public async Task<bool> BajaTotalAlertasPfm()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var pushNotificationService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var request = new BajaTotalPfmRequest();
            var respuesta = await cacheService.GetDataNoCacheJaltatix(() => pushNotificationService.BajaTotalEventosPfm(request));
            if (!respuesta.Error)
            {
                RestaurarConfiguracionPendienteMostrar(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Cancels the whole notification service. On a true Result it clears the pending-restore
        /// flag and sets AcceptTerms to false, so NecesitaPrimeraConfiguracionNotificacionesPfm
        /// returns true again. The profile save is awaited before returning true. A false Result
        /// leaves the profile untouched, and exceptions propagate.
        /// </summary>
        public async Task<bool> BajaTotalServicio()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var pushNotificationService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var request = new BajaServicioRequest();
            var respuesta = await cacheService.GetDataNoCacheJaltatix(() => pushNotificationService.BajaServicio(request));
            if (respuesta.Result)
            {
                RestaurarConfiguracionPendienteMostrar(false);
                App.Usuario.Perfil.Configuracion.Notificaciones.AcceptTerms = false;
                var perfilUsuarioManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();
                await perfilUsuarioManager.GuardarPerfilConfiguracion();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Asks the backend which user number is bound to this device id. It returns 0 both when
        /// the call throws and when the response itself carries 0, so callers cannot tell those
        /// cases apart.
        /// </summary>
        public async Task<int> GetNiciPorDispositivo()
        {
            var nici = 0;
            var header = new HeaderJaltatix(App.Usuario);
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var pushNotificationService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            try
            {
                var deviceid = deviceInfoService.GetDeviceId();
                var respuesta = await cacheService.GetDataNoCacheJaltatix(() => pushNotificationService.GetNiciByDispositivo(deviceid));
                nici = respuesta.Nici;
            }
            catch (Exception e)
            {
                nici = 0;
            }
            return nici;
        }

        /// <summary>
        /// True only when all three hold: the finances service is active in the profile, the
        /// sign-up prompt has not been shown this session, and notification terms are unaccepted
        /// while CountShowOnboarding is above 0. Example: Activado true, AltaServicioMostrada
        /// false, AcceptTerms false and CountShowOnboarding 1 gives true; the same with
        /// CountShowOnboarding 0 gives false. Nothing is awaited, so the task is already complete
        /// when returned.
        /// </summary>
        public async Task<bool> ValidaProcesoAlta()
        {
            var esCondicionesServicioMisFinanzasAceptada = GetCondicionesServicioMisFinanzasAceptada();
            var esAltaServicioMostrada = _status.AltaServicioMostrada;
            var notificacionesConfig = App.Usuario?.Perfil?.Configuracion?.Notificaciones;
            // A missing profile, configuration or notifications section makes this false, so the
            // whole check returns false in those cases.
            var esConsentimientosIncompletos = notificacionesConfig != null && !notificacionesConfig.AcceptTerms && notificacionesConfig?.CountShowOnboarding > 0;

            return esCondicionesServicioMisFinanzasAceptada && !esAltaServicioMostrada && esConsentimientosIncompletos;
        }

        /// <summary>
        /// Decides whether to offer restoring notification settings on this device. It is true when
        /// three things hold: the prompt has not been shown this session, this device id is absent
        /// from the backend's device list for the user, and the local file does not record the
        /// current user. The device ids are compared case-insensitively. Once the prompt is marked
        /// shown it returns false before any network call.
        /// </summary>
        public async Task<bool> ValidaRestaurarConfiguracion()
        {
            if (_status.RestaurarConfiguracionMostrada) return false;
            // GetDispositivosPorUsuario swallows failures and returns an empty list, so a failed
            // lookup counts as the device not being registered.
            var dispositivosUsuario = await GetDispositivosPorUsuario(App.Usuario.NICI);
            var dispositivo = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>().GetDeviceId();
            var dispositivoExisteEnServicio = dispositivosUsuario.Any(d => String.Equals(d, dispositivo, StringComparison.OrdinalIgnoreCase));
            var puedeMostrarNotificacionesNoHabilitadasLocalDispositivo = PuedeMostrarRestaurarNotificacionesConfiguracionLocalDispositivo();
            return !dispositivoExisteEnServicio && !_status.RestaurarConfiguracionMostrada && puedeMostrarNotificacionesNoHabilitadasLocalDispositivo;
        }

        /// <summary>
        /// Marks both prompts as shown, so both validation methods return false until Reset. The
        /// pending-restore flag is left as it is.
        /// </summary>
        public void SetConfiguracionNotificacionesMostrado()
        {
            _status.AltaServicioMostrada = true;
            _status.RestaurarConfiguracionMostrada = true;
        }

        /// <summary>
        /// Only an explicit true counts. A null after Perfil, or a false value, gives false.
        /// App.Usuario itself is dereferenced without a null check.
        /// </summary>
        public bool GetCondicionesServicioMisFinanzasAceptada()
        {
            return App.Usuario.Perfil?.Configuracion?.Pfm?.Finanzas?.Activado == true;
        }

        /// <summary>
        /// Fetches the device keys the backend holds through GetDispositivosByNici and returns them
        /// as a list. Any exception leaves the list empty instead of propagating.
        /// </summary>
        public async Task<IEnumerable<string>> GetDispositivosPorUsuario(int nici)
        {
            List<string> result = new List<string>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var pushNotificationService = Mvx.IoCProvider.Resolve<IPushNotificationService>();

            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var deviceId = deviceInfoService.GetDeviceId();
            var pushToken = Mvx.IoCProvider.Resolve<IDevicePushNotificationService>().NotificationDeviceId;
            try
            {
                var response = await cacheService.GetDataNoCacheJaltatix(() => pushNotificationService.GetDispositivosByNici());
                // When Devices is null, the Select yields null and AddRange throws. The empty
                // catch then turns this into an empty result.
                result.AddRange(response.Devices?.Select(x => x.Key));
            }
            catch (Exception e)
            {

            }
            return result;
        }


        /// <summary>
        /// Builds the fixed menu of PFM subscription channels: one group with id 0 holding four
        /// account-product entries (charges, income, overdraft, balance). A new list is created on
        /// every call, so callers may change it freely.
        /// </summary>
        public IEnumerable<ItemGroup<NotificacionesCanalSuscripcionViewModel>> ListadoCanalesSuscripcionEventosPfmUsuario()
        {
            return new List<ItemGroup<NotificacionesCanalSuscripcionViewModel>>()
            {
                new ItemGroup<NotificacionesCanalSuscripcionViewModel>(0, "Cuentas y tarjetas",
                    new List<NotificacionesCanalSuscripcionViewModel>()
                    {

                        new NotificacionesCanalSuscripcionViewModel() {Nombre = "Cargos", TipoNotificacion =  NotificacionesConfigurarTipo.Cargo, TipoProducto = TipoProducto.CUENTA },
                        new NotificacionesCanalSuscripcionViewModel() {Nombre = "Ingresos", TipoNotificacion =  NotificacionesConfigurarTipo.Ingreso, TipoProducto = TipoProducto.CUENTA },
                        new NotificacionesCanalSuscripcionViewModel() {Nombre = "Descubierto en cuenta", TipoNotificacion =  NotificacionesConfigurarTipo.Descubierto, TipoProducto = TipoProducto.CUENTA },
                        new NotificacionesCanalSuscripcionViewModel() {Nombre = "Saldo en cuenta", TipoNotificacion =  NotificacionesConfigurarTipo.SaldoCuenta, TipoProducto = TipoProducto.CUENTA }
                    }),
            };
        }

        /// <summary>
        /// Reads the local file recording which user number last enabled notifications on this
        /// device. Returns true when the file is absent or records a different number, and false
        /// when it matches the signed-in user. Example: stored 1234 with NICI 1234 gives false;
        /// stored -1 with NICI 1234 gives true.
        /// </summary>
        public bool PuedeMostrarRestaurarNotificacionesConfiguracionLocalDispositivo()
        {
            var fileService = Mvx.IoCProvider.Resolve<IFileService>();
            if (fileService.Exists("notificaciones_habilitadas_dispositivo_v4.txt", false))
            {
                var infoGuardado = fileService.ReadTextFile<NotificacionesConfiguracionLocalDispositivo>("notificaciones_habilitadas_dispositivo_v4.txt");
                var niciNotificacionesHabilitadas = infoGuardado.NICIRecordado;
                // With no user loaded the right side is null, the comparison is false and the
                // method returns true.
                var isSameUser = niciNotificacionesHabilitadas == App.Usuario?.NICI;
                return !isSameUser;
            }
            return true;

        }

        /// <summary>
        /// Writes the file that PuedeMostrarRestaurarNotificacionesConfiguracionLocalDispositivo
        /// reads. When a remembered user exists it stores the current NICI; otherwise it stores -1.
        /// If either write or reading App.Usuario throws, the catch writes a default object
        /// instead. An exception from that second write is not caught.
        /// </summary>
        public void GuardarConfiguracionNotificacionesLocalDispositivo()
        {
            var fileService = Mvx.IoCProvider.Resolve<IFileService>();
            try
            {
                if (App.RememberUser != null)
                {
                    fileService.WriteTextFile("notificaciones_habilitadas_dispositivo_v4.txt", new NotificacionesConfiguracionLocalDispositivo()
                    {
                        NICIRecordado = App.Usuario.NICI
                    });
                }
                else
                {
                    fileService.WriteTextFile("notificaciones_habilitadas_dispositivo_v4.txt", new NotificacionesConfiguracionLocalDispositivo()
                    {
                        NICIRecordado = -1
                    });
                }
            }
            catch (Exception)
            {
                fileService.WriteTextFile("notificaciones_habilitadas_dispositivo_v4.txt", new NotificacionesConfiguracionLocalDispositivo());
            }
        }

        /// <summary>
        /// Reads the pending-restore flag. It starts false and changes only through the overload
        /// below, which successful registration, deregistration and bulk removals call with false.
        /// </summary>
        public bool RestaurarConfiguracionPendienteMostrar()
        {
            return _status.RestaurarConfiguracionPendienteMostrar;
        }

        public void RestaurarConfiguracionPendienteMostrar(bool pendienteMostrar)
        {
            _status.RestaurarConfiguracionPendienteMostrar = pendienteMostrar;
        }

        /// <summary>
        /// Registers the device for the signed-in user with the same four fields as
        /// RegistroDispositivo. The call goes through GetDataCacheJaltatix, keyed by a cache file
        /// name and Constants.CACHE_2_HOURS. Every failure, including a missing push token, is
        /// swallowed and nothing is reported back.
        /// </summary>
        public async Task ComprobarSuscripcionNotificacionesMarketing()
        {
            try
            {
                var deviceService = Mvx.IoCProvider.Resolve<IDevicePushNotificationService>();
                if (String.IsNullOrEmpty(deviceService.NotificationDeviceId))
                {
                    throw new ArgumentNullException("El servicio de notificaciones no se ha iniciado correctamente");
                }
                var pushNotificationService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
                var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
                var deviceInfoService = Mvx.IoCProvider.Resolve<IDeviceInfoService>();
                var notificationDeviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
                var request = new RegistrarUsuarioDispositivoRequest()
                {
                    Token = deviceService.NotificationDeviceId,
                    DeviceModel = deviceInfoService.Model(),
                    OsVersion = deviceInfoService.DeviceOSVersionString(),
                    DeviceId = notificationDeviceInfoService.GetDeviceId()
                };

                await cacheService.GetDataCacheJaltatix("notificaciones_mkt_cache.txt", Constants.CACHE_2_HOURS,
                    () => pushNotificationService.RegistroDispositivoUsuario(request));
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Returns only the AjustesSuscripcion list from the PFM notification detail call.
        /// Exceptions propagate to the caller.
        /// </summary>
        public async Task<List<DetalleNotificacion>> ObtenerListadoDetalleNotificacionesPfm()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.ObtenerListadoDetalleNotificacionesPfm());
            return result.AjustesSuscripcion;
        }

        /// <summary>
        /// Builds a notification setting from the type, identifier kind and product values, tied to
        /// this device id, and returns the response Result. DesregistrarNotificacionPfmConMetadata
        /// sends the identical request shape to the removal call.
        /// </summary>
        public async Task<bool> RegistrarNotificacionPfmConMetadata(TipoNotificacion tipoNotificacion, TipoIdentificador tipoIdentificador, List<ProductoValor> valores)
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var request = new RegistrarNotificacionesRequest()
            {
                TipoNotificacion = tipoNotificacion,
                AjusteNotificacion = new NotificationDto()
                {
                    Identificador = tipoIdentificador,
                    Valores = valores
                },
                DeviceId = deviceInfoService.GetDeviceId()
            };
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.RegistrarNotificacionPfm(request));
            return result.Result;
        }

        public async Task<bool> DesregistrarNotificacionPfmConMetadata(TipoNotificacion tipoNotificacion, TipoIdentificador tipoIdentificador, List<ProductoValor> valores)
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var request = new RegistrarNotificacionesRequest()
            {
                TipoNotificacion = tipoNotificacion,
                AjusteNotificacion = new NotificationDto()
                {
                    Identificador = tipoIdentificador,
                    Valores = valores
                },
                DeviceId = deviceInfoService.GetDeviceId()
            };
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.DesregistrarNotificacionPfm(request));
            return result.Result;
        }

        /// <summary>
        /// Same request shape as the register and unregister pair but with no DeviceId set, sent to
        /// DesregistraEventosAntiguosPfm.
        /// </summary>
        public async Task<bool> DesregistrarEventosAntiguosPfm(TipoNotificacion tipoNotificacion, TipoIdentificador tipoIdentificador, List<ProductoValor> valores)
        {
            var request = new RegistrarNotificacionesRequest()
            {
                TipoNotificacion = tipoNotificacion,
                AjusteNotificacion = new NotificationDto()
                {
                    Identificador = tipoIdentificador,
                    Valores = valores
                }
            };
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.DesregistraEventosAntiguosPfm(request));
            return result.Result;
        }

        /// <summary>
        /// Subscribes the given event types for a device. A non-empty idDispositivo is used as
        /// given; null or empty falls back to this device's id. Success means the response was not
        /// Rejected, unlike the Result checks used elsewhere.
        /// </summary>
        public async Task<bool> SuscribirEventoPfm(IEnumerable<TipoEventoNotificaciones> tipoEventoNotificaciones, string? idDispositivo = null)
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var deviceId = String.IsNullOrEmpty(idDispositivo) ? deviceInfoService.GetDeviceId() : idDispositivo;

            var request = new SuscribirEventoPfmRequest()
            {
                EventosNotificaciones = tipoEventoNotificaciones,
                DeviceId = deviceId
            };
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.SuscribirEventosPfm(request));
            return !result.Rejected;
        }

        /// <summary>
        /// Cancellation counterpart of SuscribirEventoPfm, with the same device-id fallback and the
        /// same Rejected check.
        /// </summary>
        public async Task<bool> DesuscribirEventoPfm(IEnumerable<TipoEventoNotificaciones> tipoEventoNotificaciones, string? idDispositivo = null)
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var deviceId = String.IsNullOrEmpty(idDispositivo) ? deviceInfoService.GetDeviceId() : idDispositivo;

            var request = new CancelarSuscripcionEventoPfmRequest()
            {
                EventosNotificaciones = tipoEventoNotificaciones,
                DeviceId = deviceId
            };
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var result = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.CancelarSuscripcionEventosPfm(request));
            return !result.Rejected;
        }

        /// <summary>
        /// Sends this device's id to SuscribirFido and returns the response Result.
        /// DesuscribirEventoAlertasFIDO sends the same id to the removal call.
        /// </summary>
        public async Task<bool> SuscribirEventoAlertasFIDO()
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var request = new SuscribirFidoRequest()
            {
                DeviceId = deviceInfoService.GetDeviceId()
            };
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var respuesta = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.SuscribirFido(request));
            return respuesta.Result;
        }

        public async Task<bool> DesuscribirEventoAlertasFIDO()
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var request = new DesuscribirFidoRequest()
            {
                DeviceId = deviceInfoService.GetDeviceId()
            };
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var respuesta = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.DesuscribirFido(request));
            return respuesta.Result;
        }

        /// <summary>
        /// The three listing methods share ObtenerListadoEventos and differ only in the request
        /// filter. This one sets none, ListadoEventosSuscritosPorDispositivo sets this device id,
        /// and ListadoDispositivosSuscritosPorEvento sets an event type.
        /// </summary>
        public async Task<IEnumerable<EventoNotificacion>> ListadoSuscripcionesActivas()
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var request = new ObtenerListadoEventosRequest();
            var response = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.ObtenerListadoEventos(request));
            return response.ListadoEventos;
        }

        public async Task<IEnumerable<EventoNotificacion>> ListadoEventosSuscritosPorDispositivo()
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var request = new ObtenerListadoEventosRequest()
            {
                DeviceId = deviceInfoService.GetDeviceId()
            };
            var response = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.ObtenerListadoEventos(request));
            return response.ListadoEventos;
        }

        public async Task<IEnumerable<EventoNotificacion>> ListadoDispositivosSuscritosPorEvento(TipoEventoNotificaciones eventoNotificaciones)
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var request = new ObtenerListadoEventosRequest()
            {
                TipoNotificaciones = eventoNotificaciones
            };
            var response = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.ObtenerListadoEventos(request));
            return response.ListadoEventos;
        }

        /// <summary>
        /// Passes the caller's request straight through and returns the whole response unchanged.
        /// </summary>
        public async Task<ObtenerListadoNotificacionesPushResponse> ObtenerListadoNotificacionesPush(ObtenerListadoNotificacionesPushRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => notificacionesService.ObtenerListadoNotificacionesPush(request));
            return response;
        }

        /// <summary>
        /// Signs this device up by sending its id in an AlertaBizumAltaRequest. The returned bool
        /// is the response Result, and exceptions propagate.
        /// </summary>
        public async Task<bool> AltaAlertasBizum()
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var deviceId = deviceInfoService.GetDeviceId();
            var eventosNotificaciones = new List<TipoEventoNotificaciones>() { TipoEventoNotificaciones.Bizum };
            var request = new AlertaBizumAltaRequest()
            {
                DeviceId = deviceId
            };
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            // This call goes through GetDataNoCache, not the Jaltatix variant. Sign-up and
            // removal both call AlertaBizum and differ only in the request type.
            var response = await cacheService.GetDataNoCache(() => notificacionesService.AlertaBizum(request));
            return response.Result;
        }

        /// <summary>
        /// Counterpart of AltaAlertasBizum that sends the same device id in an
        /// AlertaBizumBajaRequest.
        /// </summary>
        public async Task<bool> BajaAlertasBizum()
        {
            var deviceInfoService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var deviceId = deviceInfoService.GetDeviceId();
            var eventosNotificaciones = new List<TipoEventoNotificaciones>() { TipoEventoNotificaciones.Bizum };
            var request = new AlertaBizumBajaRequest()
            {
                DeviceId = deviceId
            };
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var notificacionesService = Mvx.IoCProvider.Resolve<IPushNotificationService>();
            var response = await cacheService.GetDataNoCache(() => notificacionesService.AlertaBizum(request));
            return response.Result;
        }
        /// <summary>
        /// Session flags read by the prompt checks. Only this class can reach them because the type
        /// is private.
        /// </summary>
        private class Status
        {
            public bool AltaServicioMostrada { get; set; }
            /// <summary>
            /// The internal setter still lets this class assign the value in
            /// SetConfiguracionNotificacionesMostrado.
            /// </summary>
            public bool RestaurarConfiguracionMostrada { get; internal set; }
            public bool RestaurarConfiguracionPendienteMostrar { get; set; }
        }
    }
}
