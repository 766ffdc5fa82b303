/*
 * Connects the app to a push-notification SDK on Android. InitializeNotificationService creates
 * the SDK instance once, picks production or development credentials by comparing the current
 * activity's package name, and starts the SDK with three callbacks. The registration callbacks
 * store the returned Device, fill an empty device ID from the stored preference and record a
 * status text in mensajeDeviceID; an init error sets ErrorInitializeMessage instead.
 * SetExternalCode later logs the user in with an external code and, when a status text exists,
 * sends it as an ApplicationError trace through the resolved IErrorService. With a non-empty code,
 * SetExternalCode expects InitializeNotificationService to have run, since it calls the instance
 * without a null check.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Android.Content;
using Com.Eltevan.Android.Commons.Utils;
using Com.Eltevan.Xamarin.Android;
using Com.Eltevan.Xamarin.Models;
using Com.Eltevan.Xamarin.Android.InApp;
using TorteZa.Core;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Logging;
using CrossCurrentActivity = Plugin.CurrentActivity.CrossCurrentActivity;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// Wraps the Eltevan SDK: it builds the SDK configuration, starts the SDK and keeps the
    /// device returned by the registration callbacks.
    /// </summary>
    public class DevicePushNotificationService : IDevicePushNotificationService
    {
        public string ErrorInitializeMessage { get; set; } = String.Empty;

        /// <summary>
        /// InitializeNotificationService reuses this instance when it is already set, rather than
        /// creating a new one.
        /// </summary>
        public Eltevan RunningInstance { get => _runningInstance; set => _runningInstance = value; }

        public string EltevanAppToken
        {
            get
            {
                // Production key only when the current activity's package name matches the release
                // package exactly; any other package gets the development key. CurrentContext must
                // be non-null here, since PackageName is read without a check.
                return CurrentContext.PackageName.Equals("es.talvotix.torteza") ? "YOUR_ELTEVAN_APP_KEY_PROD" : "YOUR_ELTEVAN_APP_KEY_DEV";
            }
        }

        public string EltevanSenderID
        {
            get
            {
                // Uses the same package test as EltevanAppToken, so the key and the sender ID
                // always come from the same environment.
                return CurrentContext.PackageName.Equals("es.talvotix.torteza") ? "YOUR_SENDER_ID_PROD" : "YOUR_SENDER_ID_DEV";
            }
        }

        private Context CurrentContext
        {
            get
            {
                // The registration callbacks check this for null, so callers treat it as possibly
                // absent when no activity is tracked.
                return CrossCurrentActivity.Current.Activity;
            }
        }

        private Eltevan _runningInstance;
        /// <summary>
        /// Set true when a callback had to fill the device ID from preferences, false when the SDK
        /// supplied one; left unchanged in the other cases.
        /// </summary>
        private bool deviceIdActualizado = false;
        /// <summary>
        /// Last Device passed to a registration callback; null until one arrives.
        /// </summary>
        private Device DeviceInfo;
        /// <summary>
        /// Status text of the last registration callback; SetExternalCode prefixes it with the
        /// external code and reports it when non-empty.
        /// </summary>
        private string mensajeDeviceID = "";
        public string NotificationDeviceId
        {
            get
            {
                // Empty string until a registration callback has stored a Device.
                if (DeviceInfo != null)
                    return DeviceInfo.deviceId;
                else
                    return "";
            }
        }

        public string EltevanAppId
        {
            get
            {
                return CurrentContext.PackageName.Equals("es.talvotix.torteza") ? "YOUR_ELTEVAN_APP_ID_PROD" : "YOUR_ELTEVAN_APP_ID_DEV";
            }
        }

        public void InitializeNotificationService()
        {
            // The instance is created only once, so repeated calls reinitialize the same instance
            // with a fresh configuration.
            if (RunningInstance == null)
            {
                RunningInstance = new Eltevan();
            }

            // Key and sender ID come from the package-name checks above, so both always belong to
            // the same environment; defaultActivity is passed as a string naming the deeplink view
            // class.
            var configuration = new Com.Eltevan.Xamarin.Models.IConfiguration()
            {
                appKey = EltevanAppToken,
                senderId = EltevanSenderID,
                urlDeviceApi = "https://zalsazo.device-api.eltevan.com/v1",
                urlInboxApi = "https://zalsazo.inbox-api.eltevan.com/v1",
                defaultActivity = "torteza.droid.views.NotificationsDeeplinkView",
                avoidCypher = true
            };

            // Limits SDK logging to errors.
            configuration.logDebug = Com.Eltevan.Xamarin.Models.LogLevel.Error;

            // The three callbacks are passed in this order; they store either the device or the
            // error text for later reads.
            RunningInstance.Init(
            configuration,
             new Action<object, Device>(OnRegisteredSuccess),
             new Action<Device>(OnNewUserRegistered),
             new Action<int, string>(OnErrorInitialize)
            );

        }

        /// <summary>
        /// Stores the device and picks one of four outcomes. An empty ID with a context is filled
        /// from CorePreferenceUtils.GetDeviceId and marked updated; an empty ID without a context
        /// only records that; a null device records that; otherwise the SDK ID is kept. Example:
        /// deviceId "" with an activity present gives "Register DeviceId ACTUALIZADO: " followed by
        /// the stored id.
        /// </summary>
        private void OnRegisteredSuccess(object arg, Device deviceInfo)
        {
            DeviceInfo = deviceInfo;

            var error = new Exception();
            if (DeviceInfo != null && String.IsNullOrEmpty(DeviceInfo.deviceId))
            {
                if (CurrentContext != null)
                {
                    DeviceInfo.deviceId = CorePreferenceUtils.GetDeviceId(CurrentContext);
                    deviceIdActualizado = true;
                    mensajeDeviceID = $"Register DeviceId ACTUALIZADO: {DeviceInfo.deviceId}";
                }
                else
                {
                    mensajeDeviceID = "Register CurrentContext vacio";
                }
            }
            else if (DeviceInfo == null)
            {
                mensajeDeviceID = "Register DeviceInfo vacio";
            }
            else
            {
                deviceIdActualizado = false;
                mensajeDeviceID = $"Register DeviceId: {DeviceInfo?.deviceId}";
            }

        }

        /// <summary>
        /// Same four-way handling as OnRegisteredSuccess, but the status text starts with
        /// NewRegister, so reports show which callback ran.
        /// </summary>
        private void OnNewUserRegistered(Device deviceInfo)
        {
            DeviceInfo = deviceInfo;

            var error = new Exception();
            if (DeviceInfo != null && String.IsNullOrEmpty(DeviceInfo.deviceId))
            {
                if (CurrentContext != null)
                {
                    DeviceInfo.deviceId = CorePreferenceUtils.GetDeviceId(CurrentContext);
                    deviceIdActualizado = true;
                    mensajeDeviceID = $"NewRegister DeviceId ACTUALIZADO: {DeviceInfo.deviceId}";
                }
                else
                {
                    mensajeDeviceID = "NewRegister CurrentContext vacio";
                }
            }
            else if (DeviceInfo == null)
            {
                mensajeDeviceID = "NewRegister DeviceInfo vacio";
            }
            else
            {
                deviceIdActualizado = false;
                mensajeDeviceID = $"NewRegister DeviceId: {DeviceInfo?.deviceId}";
            }

        }

        private void OnErrorInitialize(int errorCode, string errorMessage)
        {
            // Keeps the last SDK error as text plus code; e.g. message "timeout" with code 3
            // becomes "timeout (IND - 3)".
            ErrorInitializeMessage = $"{errorMessage} (IND - {errorCode})";
        }

        public void SetContext(object androidContext)
        {
            // Objects that are not a Context are ignored, and nothing happens before
            // InitializeNotificationService has created the instance.
            if (androidContext is Context)
            {
                RunningInstance?.SetContext((Context)androidContext);
            }
        }

        public void SetExternalCode(string nici)
        {
            // A null or empty code skips both the login and the trace report; it only constructs
            // an InAppEltevan object.
            if (String.IsNullOrEmpty(nici))
            {
                new InAppEltevan();
                return;
            }

            RunningInstance.LogIn(nici,
                new Action<Device>((Device dev) =>
                {
                    OnSuccessExternalCode(dev);

                }),
                new Action<int, string>((int code, string msg) =>
                {
                    OnErrorExternalCode(code, msg);
                }
                )
            );
            
            // Reports the status left by the last registration callback, prefixed with the code,
            // e.g. "ABC-Register DeviceId: 123". The prefix is written back into the field, so
            // each further call adds another prefix. App.Usuario must be set here, because its
            // CodigoUsuario is read directly.
            if(!String.IsNullOrEmpty(mensajeDeviceID))
            {                
                mensajeDeviceID = nici + "-" + mensajeDeviceID;
                var error = new Exception();
                ReportInternalError(new ClientTraceRequest(error, VersionTracking.CurrentVersion, App.Usuario.CodigoUsuario, "ApplicationError", mensajeDeviceID));               
            }

        }

        private void OnSuccessExternalCode(Device dev)
        {
        }
        private void OnErrorExternalCode(int code, string msg)
        {
        }

        protected void ReportInternalError(ClientTraceRequest error)
        {
            // Builds the security header on the calling thread, then resolves IErrorService and
            // sends the report on a background task; exceptions from that task are passed to
            // LogExceptions.
            var headerSecurity = new HeaderSecurity(App.Usuario);
            Task.Factory.StartNew(() =>
            {
                var source = Mvx.IoCProvider.Resolve<IErrorService>();
                // App.Usuario is checked again when the task runs, and the header is sent only if
                // a user is set at that moment.
                if (App.Usuario != null)
                    source.ReportError(error, headerSecurity);
                else
                    source.ReportError(error);
            }).LogExceptions();
        }

    }
}
