/*
 * Manages device enrollment for the signed-in user through the FIDO library, a per-user monthly
 * login counter kept in app preferences, and a once-per-session onboarding prompt decided by a
 * backend service. Each operation resolves its dependencies from the MvvmCross container at call
 * time and builds MakeCredentialOptions from App.Usuario, or App.RememberUser for the confirm and
 * deny flow path, plus the device name and the identity base URL. Enrollment runs in two steps:
 * InicioRegistrarDispositivo validates the token, then FinalizarRegistrarDispositivo resubscribes
 * FIDO alerts and registers. RegistroMostrado is the only instance state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Fido2Xamarin;
using Fido2Xamarin.Models;
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ControlDispositivos;

namespace TorteZa.Core.JaltatixManagers
{
    public class ControlDispositivosManager : IControlDispositivosManager
    {
        /// <summary>
        /// Session flag. While it is true, DebeMostrarControlDispositivos returns false without
        /// calling the backend. MarcarRegistroMostrado sets it and Reset clears it, and the public
        /// setter can also change it.
        /// </summary>
        public bool RegistroMostrado { get; set; } = false;
        /// <summary>
        /// Keys are scoped by userId so each user's month stamp and counter are stored separately;
        /// user "42" uses "MesUltimoLogin_42" and "ContadorLogins_42".
        /// </summary>
        private string GetKeyMesUltimoLogin(string userId) => $"MesUltimoLogin_{userId}";
        private string GetKeyContadorLogins(string userId) => $"ContadorLogins_{userId}";

        public int GetContadorLoginsMes(string userId)
        {
            var preferences = MvvmCross.Mvx.IoCProvider.Resolve<IAppPreferences>();
            var mesActual = DateTime.Now.Month;

            // The -1 default never matches a month number (1–12), so a user with no stored month
            // is treated as starting a new month. For example, the first call in May stores 5,
            // writes a counter of 0 and returns 0.
            if (preferences.GetInt(GetKeyMesUltimoLogin(userId), -1) != mesActual)
            {
                preferences.SetInt(GetKeyMesUltimoLogin(userId), mesActual);
                preferences.SetInt(GetKeyContadorLogins(userId), 0);
                return 0;
            }

            // The stored month matches, so the saved count is returned, or 0 if the counter key is
            // missing.
            return preferences.GetInt(GetKeyContadorLogins(userId), 0);
        }

        public void IncrementarContadorLogins(string userId)
        {
            var preferences = MvvmCross.Mvx.IoCProvider.Resolve<IAppPreferences>();
            // Reading through GetContadorLoginsMes stamps the month and clears the counter when a
            // new month starts, so last month's count is not carried forward.
            var contador = GetContadorLoginsMes(userId);
            // For example, with month 5 stored and a count of 3, a May login writes 4. The first
            // login in June reads 0 after the reset and writes 1.
            preferences.SetInt(GetKeyContadorLogins(userId), contador + 1);
        }

        /// <summary>
        /// First enrollment step. It asks the FIDO library to validate the user's identity token
        /// for the given SCA flow and this device's notification id, and returns the library's
        /// status flag without registering anything.
        /// </summary>
        public async Task<bool> InicioRegistrarDispositivo(string scaFlowId)
        {
            var deviceInfoService = MvvmCross.Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            var fidoLibrary = MvvmCross.Mvx.IoCProvider.Resolve<IFidoLibrary>();
            var notificationDeviceInfoService =
                MvvmCross.Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var currentDeviceId = notificationDeviceInfoService.GetDeviceId();

            // The base URL has any trailing '/' trimmed, so a configured value ending in a slash
            // is passed without it.
            var credsTemp = new MakeCredentialOptions(App.Usuario.NICI.ToString(), deviceInfoService.DeviceName(),
                App.Usuario.TokenIdentity,
                ApiSettings.JaltatixIdentidadBaseUrl.TrimEnd('/'), scaFlowId, currentDeviceId);

            var resultTokenSession = await fidoLibrary.ValidateToken(credsTemp);

            return resultTokenSession.status;
        }

        public async Task<bool> FinalizarRegistrarDispositivo(string scaFlowId)
        {
            var deviceInfoService = MvvmCross.Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            var fidoLibrary = MvvmCross.Mvx.IoCProvider.Resolve<IFidoLibrary>();
            var notificationDeviceInfoService =
                MvvmCross.Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var currentDeviceId = notificationDeviceInfoService.GetDeviceId();

            var notificacionesManager = MvvmCross.Mvx.IoCProvider.Resolve<INotificacionesManager>();
            // The unsubscribe runs first, so the subscribe that follows does not stack on an
            // existing subscription. Its result is not checked.
            await notificacionesManager.DesuscribirEventoAlertasFIDO();

            var suscripcionExitosa = await notificacionesManager.SuscribirEventoAlertasFIDO();

            var creds = new MakeCredentialOptions(App.Usuario.NICI.ToString(), deviceInfoService.DeviceName(),
                App.Usuario.TokenIdentity,
                ApiSettings.JaltatixIdentidadBaseUrl.TrimEnd('/'), scaFlowId, currentDeviceId);

            // If the alert subscription fails, Register is never called and the method returns
            // false.
            if (!suscripcionExitosa)
                return false;

            var result = await fidoLibrary.Register(creds);
            // A null result from Register counts as failure.
            return result != null && result.status;
        }

        /// <summary>
        /// Returns the maximum number of devices the user may enroll. Null is passed for the flow
        /// id and device id, and a null response yields 0.
        /// </summary>
        public async Task<int> GetLimiteDispositivos()
        {
            var deviceInfoService = MvvmCross.Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            var fidoLibrary = MvvmCross.Mvx.IoCProvider.Resolve<IFidoLibrary>();

            var creds = new MakeCredentialOptions(App.Usuario.NICI.ToString(), deviceInfoService.DeviceName(),
                App.Usuario.TokenIdentity,
                ApiSettings.JaltatixIdentidadBaseUrl.TrimEnd('/'), null, null);

            var resultNumMaxDevices = await fidoLibrary.GetMaximumNumberOfDevices(creds);

            return resultNumMaxDevices != null ? resultNumMaxDevices.maximumNumberOfDevices : 0;
        }

        public async Task<IEnumerable<Device>> DispositivosRegistrados()
        {
            var deviceInfoService = MvvmCross.Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            var fidoLibrary = MvvmCross.Mvx.IoCProvider.Resolve<IFidoLibrary>();

            var creds = new MakeCredentialOptions(App.Usuario.NICI.ToString(), deviceInfoService.DeviceName(),
                App.Usuario.TokenIdentity,
                ApiSettings.JaltatixIdentidadBaseUrl.TrimEnd('/'), null, null);

            var resultNumMaxDevices = await fidoLibrary.ListEnrolledDevices(creds);

            // A null response or an empty device list both yield a new empty list. A non-empty
            // list is returned as the library supplied it.
            if (resultNumMaxDevices == null || !resultNumMaxDevices.devices.Any())
                return new List<Device>();

            return resultNumMaxDevices.devices;
        }

        /// <summary>
        /// Removes an enrolled device. Any exception thrown inside, including one from resolving
        /// services, is caught and reported as false.
        /// </summary>
        public async Task<bool> EliminarDispositivo(Device deviceInfo, string scaFlowId)
        {
            try
            {
                var deviceInfoService = MvvmCross.Mvx.IoCProvider.Resolve<IDeviceInfoService>();
                var fidoLibrary = MvvmCross.Mvx.IoCProvider.Resolve<IFidoLibrary>();

                var notificationDeviceInfoService =
                    MvvmCross.Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();

                var currentDeviceId = notificationDeviceInfoService.GetDeviceId();

                var creds = new MakeCredentialOptions(App.Usuario.NICI.ToString(), deviceInfoService.DeviceName(),
                    App.Usuario.TokenIdentity,
                    ApiSettings.JaltatixIdentidadBaseUrl.TrimEnd('/'), scaFlowId, currentDeviceId);

                var resultEliminar = await fidoLibrary.RemoveEnrolledDevice(creds, deviceInfo);

                // Alerts are unsubscribed only after the library confirms the removal, so a failed
                // removal leaves the subscription in place.
                if (resultEliminar != null && resultEliminar.status)
                {
                    var notificacionesManager = MvvmCross.Mvx.IoCProvider.Resolve<INotificacionesManager>();
                    await notificacionesManager.DesuscribirEventoAlertasFIDO();
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public async Task<bool> EsDispositivoActualRegistrado()
        {
            var deviceInfoService = MvvmCross.Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            var fidoLibrary = MvvmCross.Mvx.IoCProvider.Resolve<IFidoLibrary>();
            var creds = new MakeCredentialOptions(App.Usuario.NICI.ToString(), deviceInfoService.DeviceName(),
                App.Usuario.TokenIdentity,
                ApiSettings.JaltatixIdentidadBaseUrl.TrimEnd('/'), null, null);


            var resultado = await fidoLibrary.DeviceIsEnrrolled(creds);

            // Returns true only when the response is non-null and reports isEnrrolled.
            return resultado != null && resultado.isEnrrolled;
        }

        public Task<string> ObtenerUrlPorqueAnadir()
        {
            var url = "https://www.banco.example/particulares/blog/actualidad/importancia-registrar-movil/";
            // Returns a constant wrapped in an already-completed task, with no I/O.
            return Task.FromResult(url);
        }

        /// <summary>
        /// Checks the session flag first, then asks the backend through the non-cached path using
        /// this device's notification id, and returns the server's
        /// MostrarPopUpOnboardingControlDispositivos. It does not set RegistroMostrado itself;
        /// callers mark it with MarcarRegistroMostrado.
        /// </summary>
        public async Task<bool> DebeMostrarControlDispositivos()
        {
            // Si ya se mostró en esta sesión, no volver a mostrar
            if (RegistroMostrado)
                return false;

            var controlDispositivosService = MvvmCross.Mvx.IoCProvider.Resolve<IControlDispositivosService>();
            var notificationDeviceInfoService = MvvmCross.Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var currentDeviceId = notificationDeviceInfoService.GetDeviceId();
            var cacheService = MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>();
            var request = new GetEstadoOnboardingControlDispositivosRequest
            {
                IdDispositivo = currentDeviceId
            };

            var estado = await cacheService.GetDataNoCacheJaltatix(async () =>
            {
                return await controlDispositivosService.GetEstadoOnboardingControlDispositivos(request);
            });

            return estado.MostrarPopUpOnboardingControlDispositivos;
        }

        /// <summary>
        /// Sends the user's accept or decline choice for this device id through the same non-cached
        /// path. The response is awaited but not used.
        /// </summary>
        public async Task ActualizarContadorControlDispositivos(bool aceptaControlDispositivos)
        {
            var controlDispositivosService = MvvmCross.Mvx.IoCProvider.Resolve<IControlDispositivosService>();
            var cacheService = MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>();
            var notificationDeviceInfoService = MvvmCross.Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
            var currentDeviceId = notificationDeviceInfoService.GetDeviceId();
            
            var request = new UpdateEstadoOnboardingControlDispositivosRequest
            {
                AceptaControlDispositivos = aceptaControlDispositivos,
                IdDispositivo = currentDeviceId
            };
            
            await cacheService.GetDataNoCacheJaltatix(async () =>
            {
                return await controlDispositivosService.UpdateEstadoOnboardingControlDispositivos(request);
            });

        }

        public void MarcarRegistroMostrado()
        {
            RegistroMostrado = true;
        }

        public void Reset()
        {
            // Clears the flag so the next DebeMostrarControlDispositivos call asks the backend
            // again.
            RegistroMostrado = false;
        }

        /// <summary>
        /// Confirms a pending FIDO flow with the remembered user's NICI and an empty token.
        /// AssertionOptions is awaited before MakeAssertion consumes rawMetadata with the same
        /// credentials.
        /// </summary>
        public async Task<bool> ConfirmarFlujoFido(string rawMetadata)
        {
            var userManager = MvvmCross.Mvx.IoCProvider.Resolve<IUserManager>();
            var deviceInfoService = MvvmCross.Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            var fidoLibrary = MvvmCross.Mvx.IoCProvider.Resolve<IFidoLibrary>();
            userManager.GetUser();

            var creds = new MakeCredentialOptions(
                App.RememberUser.NICI.ToString(),
                deviceInfoService.DeviceName(),
                string.Empty,
                ApiSettings.JaltatixIdentidadBaseUrl.TrimEnd('/'),
                null,
                null);

            await fidoLibrary.AssertionOptions(creds);

            var resultado = await fidoLibrary.MakeAssertion(creds, rawMetadata);
            
            return resultado.status;
        }
        /// <summary>
        /// Follows the same sequence as ConfirmarFlujoFido, but passes single-space strings for the
        /// flow id and device id and ends with CancelFidoFlow instead of MakeAssertion.
        /// </summary>
        public async Task<bool> DenegarFlujoFido(string rawMetadata)
        {
            var userManager = MvvmCross.Mvx.IoCProvider.Resolve<IUserManager>();
            var deviceInfoService = MvvmCross.Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            var fidoLibrary = MvvmCross.Mvx.IoCProvider.Resolve<IFidoLibrary>();
            userManager.GetUser();

            var creds = new MakeCredentialOptions(
                App.RememberUser.NICI.ToString(),
                deviceInfoService.DeviceName(),
                string.Empty,
                ApiSettings.JaltatixIdentidadBaseUrl.TrimEnd('/'),
                " ",
                " ");

            await fidoLibrary.AssertionOptions(creds);

            // Llamamos a la negación del flujo
            var response = await fidoLibrary.CancelFidoFlow(creds, rawMetadata);
            
            return response.status;
        }
    }
}
