/*
 * The presenter is created once and registered in the container as ICurrentViewModelPresenter. The
 * same object serves MvvmCross and app code. Each service is registered lazily as a singleton: it
 * is constructed on first resolve and then reused for the app's lifetime. Registrations are made
 * before the base first-chance initialization runs.
 */
using Fido2Xamarin;
using Mobile.Platform.Media;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.Presenters;
using TorteZa.Core;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.PostNotificationPermissionService;
using TorteZa.Core.Services.QRCode;
using TorteZa.Core.Services.Contacto;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Droid.Presenters;
using TorteZa.Droid.Services;

namespace TorteZa.Droid
{
    /// <summary>
    /// MvvmCross setup of the Android app: creates the core App, hands MvvmCross the app's presenter
    /// and registers the platform services it and its view models resolve, before App.Initialize runs.
    /// </summary>
    public class Setup : MvxAppCompatSetup<App>
    {
        protected override IMvxViewPresenter CreateViewPresenter()
        {
            // Views are looked up in the setup's Android view assemblies.
            var presenter = new TalvotixAndroidViewPresenter(AndroidViewAssemblies);
            // Registering this instance means code resolving ICurrentViewModelPresenter reaches
            // the same presenter MvvmCross navigates with.
            Mvx.IoCProvider.RegisterSingleton<ICurrentViewModelPresenter>(presenter);
            return presenter;
        }

        protected override void InitializeFirstChance(IMvxIoCProvider iocProvider)
        {
            // Lazy registration resolves constructor dependencies only on first use, so the order
            // of these lines does not matter to each other.
            iocProvider.LazyConstructAndRegisterSingleton<INotificationDeviceInfoService, NotificationDeviceInfoService>();
            iocProvider.LazyConstructAndRegisterSingleton<IDevicePushNotificationService, DevicePushNotificationService>();
            iocProvider.LazyConstructAndRegisterSingleton<IPermissionsService, PermissionsService>();
            iocProvider.LazyConstructAndRegisterSingleton<IPostNotificationPermissionService, PostNotificationPermissionService>();
            iocProvider.LazyConstructAndRegisterSingleton<IPackageNameService, PackageNameService>();
            iocProvider.LazyConstructAndRegisterSingleton<IPlatformFileService, PlatformFileService>();
            iocProvider.LazyConstructAndRegisterSingleton<IShareService, ShareService>();
            iocProvider.LazyConstructAndRegisterSingleton<IWebService, WebService>();
            iocProvider.LazyConstructAndRegisterSingleton<IQRCodeService, QRCodeService>();
            // The implementation is named through its own Services.WelremexService namespace.
            iocProvider.LazyConstructAndRegisterSingleton<IWelremexService, Services.WelremexService.WelremexService>();
            iocProvider.LazyConstructAndRegisterSingleton<IPdfService, PdfService>();
            // FileService needs an IEncryptionService; the container supplies it when IFileService
            // is first resolved.
            iocProvider.LazyConstructAndRegisterSingleton<IFileService, FileService>();
            iocProvider.LazyConstructAndRegisterSingleton<ILocalizationService, LocalizationService>();
            // One DialogService can serve the whole app because it looks up the top activity on
            // every call.
            iocProvider.LazyConstructAndRegisterSingleton<IDialogService, DialogService>();
            iocProvider.LazyConstructAndRegisterSingleton<IDeepLinkService, DeepLinkService>();
            iocProvider.LazyConstructAndRegisterSingleton<IDeviceSecurityCheckService, DeviceSecurityCheckService>();
            iocProvider.LazyConstructAndRegisterSingleton<ITalvotixPayAppService, TalvotixPayAppService>();
            iocProvider.LazyConstructAndRegisterSingleton<ISecureStorageService, SecureStorageService>();
            iocProvider.LazyConstructAndRegisterSingleton<ITouchIdService, TouchIdService>();
            // Checks fingerprint hardware and enrolment on each call rather than caching them, so
            // a singleton stays current.
            iocProvider.LazyConstructAndRegisterSingleton<IBiometriaDispositivoService, BiometriaDispositivoService>();
            iocProvider.LazyConstructAndRegisterSingleton<IFidoLibrary, FidoLibrary>();
            iocProvider.LazyConstructAndRegisterSingleton<IImageService, ImageService>();
            iocProvider.LazyConstructAndRegisterSingleton<IImageDownloadService, ImageDownloadService>();
            // MediaStorageService resolves IPlatformFileService, registered above, only when a
            // document is saved.
            iocProvider.LazyConstructAndRegisterSingleton<IMediaStorageService, MediaStorageService>();
            iocProvider.LazyConstructAndRegisterSingleton<IMediaFileExtensions, MediaFileExtensions>();
            iocProvider.LazyConstructAndRegisterSingleton<ICheckModernHttpService, CheckModernHttpService>();
            iocProvider.LazyConstructAndRegisterSingleton<ILlamadaService, LlamadaService>();
            iocProvider.LazyConstructAndRegisterSingleton<IMapsService, MapsService>();
            // CalendarService, like DialogService, starts its intent from the activity on top at
            // call time.
            iocProvider.LazyConstructAndRegisterSingleton<ICalendarService, CalendarService>();
            iocProvider.LazyConstructAndRegisterSingleton<IContactoService, ContactoService>();
            // Holds only constant package names, so sharing one instance is harmless.
            iocProvider.LazyConstructAndRegisterSingleton<IProveedoresPagoExternosService, ProveedoresPagoExternosService>();
            iocProvider.LazyConstructAndRegisterSingleton<IAppPreferences, AndroidPreferences>();
            iocProvider.LazyConstructAndRegisterSingleton<ISharedPreferencesManager, SharedPreferencesManager>();

            // Nothing above is constructed here, so a missing dependency shows up only when that
            // service is first resolved.
            base.InitializeFirstChance(iocProvider);
        }
    }
}
