/*
 * Android implementation of the app's permission service. It checks with ContextCompat and
 * requests with ActivityCompat against the current top activity, which it resolves from MvvmCross.
 * The Has… methods return true when access is already granted; otherwise they start a system
 * request and return false at once. The user's answer arrives later through the activity's
 * permission result callback, not through these methods. The …Granted methods only raise events,
 * so subscribers react only when the result handling calls them.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Permissions;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core
{
    public class PermissionsService : IPermissionsService
    {
        /// <summary>
        /// Request codes that let the result callback tell requests apart. 124 is used by both
        /// CheckPermissions and RequestPermissions.
        /// </summary>
        public const int RequestLocationId = 123;
        public static readonly int WriteLocationId = 124;
        public static readonly int CameraId = 125;
        public static readonly int SmsId = 126;
        public static readonly int PhoneId = 127;

        private readonly string[] PermissionsLocation =
        {
            Manifest.Permission.AccessCoarseLocation,
            Manifest.Permission.AccessFineLocation
        };

        private readonly string[] PermissionsCamera =
        {
            Manifest.Permission.Camera
        };

        private readonly string[] PermissionsSMS =
        {
            Manifest.Permission.ReadSms,
            Manifest.Permission.ReceiveSms,
            Manifest.Permission.SendSms
        };

        private readonly string[] PermissionsPhone =
        {
            Manifest.Permission.ReadPhoneState,
            Manifest.Permission.CallPhone
        };

        /// <summary>
        /// Resolved again on every access, so each check targets whichever activity is on top at
        /// that moment; one must exist.
        /// </summary>
        Activity CurrentActivity => Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

        /// <summary>
        /// A grant of either fine or coarse location counts. Only when neither is granted are both
        /// requested.
        /// </summary>
        public bool HasLocationPermission()
        {
            var granted = ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.AccessFineLocation) == (int)Permission.Granted ||
                          ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.AccessCoarseLocation) == (int)Permission.Granted;

            if (!granted)
            {
                ActivityCompat.RequestPermissions(CurrentActivity, PermissionsLocation, RequestLocationId);
                return false;
            }
            else
            {
                return true;
            }
        }

        #region Permisos de escritura

        public event System.EventHandler OnWritePermissionGrantedEvent;

        /// <summary>
        /// Acts only on Android 13 (API 33) and above with notifications not granted. In that case
        /// it shows an information dialog, then requests notifications and contacts, and returns
        /// false. Below API 33, or with notifications already granted, it returns true without
        /// checking contacts.
        /// </summary>
        public bool CheckPermissions()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu && ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.PostNotifications) != (int)Permission.Granted)
            {
                string permisosParaActivar = string.Empty;
                if (ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.PostNotifications) != (int)Permission.Granted)
                {
                    permisosParaActivar += "* Notificaciones\n";
                }

                // Contacts are always listed, whether or not they are already granted.
                permisosParaActivar += "* Contactos\n";
                // The dialog and the request run on a background task, and this method returns
                // false without waiting. The request is issued only after the awaited dialog call
                // completes.
                Task.Run(async () =>
                {
                    await Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().ShowConfirmationDialogAsyncAlign(
                        "Para el funcionamiento correcto de la aplicación tienes que activar los siguientes permisos:\n\n" +
                        permisosParaActivar,
                        "INFORMACIÓN",
                        "OK",
                        "ic_info_nodata",
                        TextMensajeAligment.Center);

                    string[] permissions = new string[] { Manifest.Permission.PostNotifications, Manifest.Permission.ReadContacts };
                    ActivityCompat.RequestPermissions(CurrentActivity, permissions, WriteLocationId);
                });

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Only reports which permissions are missing and requests nothing. Below API 33 the list
        /// is always empty. Otherwise the order is notifications, coarse location, contacts; for
        /// example, with only contacts granted the result is NOTIFICACIONES then GEOLOCALIZACION.
        /// </summary>
        public Task<List<TipoPermiso>> CheckPermissionsFirstTime()
        {
            List<TipoPermiso> Permisos = new();

            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Tiramisu)
            {
                if (ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.PostNotifications) != (int)Permission.Granted
                    || ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.AccessCoarseLocation) != (int)Permission.Granted
                    || ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.ReadContacts) != (int)Permission.Granted)
                {
                    if (ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.PostNotifications) != (int)Permission.Granted)
                    {
                        Permisos.Add(TipoPermiso.NOTIFICACIONES);
                    }

                    if (ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.AccessCoarseLocation) != (int)Permission.Granted)
                    {
                        Permisos.Add(TipoPermiso.GEOLOCALIZACION);
                    }

                    if (ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.ReadContacts) != (int)Permission.Granted)
                    {
                        Permisos.Add(TipoPermiso.CONTACTOS);
                    }
                }
            }

            return Task.FromResult(Permisos);
        }

        /// <summary>
        /// Requests the whole set every time, including permissions already granted. The returned
        /// true means only that the request was issued, not that anything was granted.
        /// </summary>
        public async Task<bool> RequestPermissions()
        {
            return await Task.Run(() =>
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
                {
                    string[] permissions = new string[] { Manifest.Permission.PostNotifications, Manifest.Permission.AccessCoarseLocation, Manifest.Permission.AccessFineLocation, Manifest.Permission.ReadContacts };
                    ActivityCompat.RequestPermissions(CurrentActivity, permissions, WriteLocationId);
                    return true;
                }
                else
                {
                    string[] permissions = new string[] { Manifest.Permission.AccessCoarseLocation, Manifest.Permission.AccessFineLocation, Manifest.Permission.ReadContacts };
                    // Below API 33 the request code is 1, which matches none of the code constants
                    // above.
                    ActivityCompat.RequestPermissions(CurrentActivity, permissions, 1);
                    return true;
                }
            });
        }

        /// <summary>
        /// Raises the event with a null sender and null arguments; nothing in this class calls it.
        /// </summary>
        public void OnWritePermissionGranted()
        {
            OnWritePermissionGrantedEvent?.Invoke(null, null);
        }

        #endregion Permisos de escritura

        #region Permisos de camara

        public event System.EventHandler OnCameraPermissionGrantedEvent;

        public bool HasCameraPermission()
        {
            if (ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.Camera) != (int)Permission.Granted)
            {
                ActivityCompat.RequestPermissions(CurrentActivity, PermissionsCamera, CameraId);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Same as the write event: a null sender and null arguments, raised only when called from
        /// outside this class.
        /// </summary>
        public void OnCameraPermissionGranted()
        {
            OnCameraPermissionGrantedEvent?.Invoke(null, null);
        }

        #endregion Permisos de camara

        #region Permisos de SMS

        /// <summary>
        /// Requests only when all three SMS permissions are denied. Any single grant returns true,
        /// so ReadSms alone is enough.
        /// </summary>
        public bool HasSMSPermission()
        {
            if ((ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.ReadSms) != (int)Permission.Granted) &&
                (ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.ReceiveSms) != (int)Permission.Granted) &&
                (ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.SendSms) != (int)Permission.Granted))
            {
                ActivityCompat.RequestPermissions(CurrentActivity, PermissionsSMS, SmsId);
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion

        #region Permisos de Teléfono

        /// <summary>
        /// Requests only when both phone permissions are denied. Either one granted returns true.
        /// </summary>
        public bool HasPhonePermission()
        {
            if ((ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.ReadPhoneState) != (int)Permission.Granted) &&
                (ContextCompat.CheckSelfPermission(CurrentActivity, Manifest.Permission.CallPhone) != (int)Permission.Granted))
            {
                ActivityCompat.RequestPermissions(CurrentActivity, PermissionsPhone, PhoneId);
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion
    }
}
