/*
 * Shows a screen listing the device permissions the app will ask for and, once the user goes on,
 * requests them and closes with a true result. Initialize sets the title and an image and builds
 * one text by appending localized permission texts in a fixed order. The continue command and back
 * navigation share one path: request the permissions, then close.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Permissions;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class PermisosDetalleInformacionViewModelArgs : BaseViewModelArgs
    {
        public List<TipoPermiso> ListPermissionsNotGranted { get; set; }
        public PermisosDetalleInformacionViewModelArgs() { }
    }
    /// <summary>
    /// The caller gets a BoolViewModelResult back when this screen closes.
    /// </summary>
    public class PermisosDetalleInformacionViewModel: BaseReturnableWizardViewModel<PermisosDetalleInformacionViewModelArgs, BoolViewModelResult>
    {
        private string _listPermissionsStr = "";
        private byte[] _rutaImagen;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => false;

        public PermisosDetalleInformacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is reset in the finally block, so it clears even when the image or a text
                // lookup throws.
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                RutaImagen = await ObtenerImagen("aceptarGestionPermisos");

                // On iOS the text reads video, images, notifications, geolocation, contacts; on
                // other platforms only the last three. Each append raises a property change.
                if(App.IsiOS())
                {
                    ListPermissionsStr +=GetLocalizedText("PermisoVideo");
                    ListPermissionsStr += GetLocalizedText("PermisoImagenes");
                }

                ListPermissionsStr += GetLocalizedText("PermisoNotificaciones");
                ListPermissionsStr += GetLocalizedText("PermisoGeolocalizacion");
                ListPermissionsStr += GetLocalizedText("PermisoContactos");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string ListPermissionsStr
        {
            get { return _listPermissionsStr; }
            set { SetProperty(ref _listPermissionsStr, value); }
        }
        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }
        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// The command is built on first access and then reused.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand =>
            _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand()));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The close only runs after the request returns. If the request throws, the screen
                // stays open and the error goes to HandleTalvotixError.
                await Mvx.IoCProvider.Resolve<IPermissionsService>().RequestPermissions();
                await _navigationService.Close<BoolViewModelResult>(this, new BoolViewModelResult(true));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Going back does not cancel; it runs the continue path, so the caller still receives
        /// true.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteContinuarCommand();
        }

    }
}
