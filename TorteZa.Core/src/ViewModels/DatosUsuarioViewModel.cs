/*
 * Shows the logged-in user's profile data, copied from App.Usuario once during Initialize, and
 * lets the user remove, take or pick a profile photo. CambiarFotoCommand offers the three choices
 * in an action sheet and routes to DeleteUserPhoto, TakeCameraPhoto or PickGalleryPhoto. Each
 * photo path shrinks the image to a thumbnail with IImageService, sends it through
 * IPerfiladoManager, and only then updates UserAvatar. OnWritePermissionGranted reruns the camera
 * path with its own busy flag and error handling.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Common;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using System.Collections.Generic;
using static MvvmCross.Mvx;

namespace TorteZa.Core.ViewModels;

public class DatosUsuarioViewModel : BaseViewModel, IDocumentViewModel
{
    private readonly IUserManager _userManager;
    private readonly IImageService _imageService;

    private string _NombreCompleto;
    private string _tipoUsuario;
    private string _nif;
    private string _TelefonoMovil;
    private string _CorreoElectronico;

    public DatosUsuarioViewModel(
        IUserManager userManager,
        IImageService imageService)
    {
        _userManager = userManager;
        _imageService = imageService;
    }
    public override void Prepare()
    {
        base.Prepare();
    }

    /// <summary>
    /// Copying the profile is synchronous, so IsBusy is set and cleared around it within the same
    /// call; errors go to HandleTalvotixError.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {   
            Title = GetLocalizedText("Title");
            IsBusy = true;

            SetDataContextPerfilUsuario();

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    public string NombreCompleto
    {
        get
        {
            return _NombreCompleto;
        }
        set
        {
            SetProperty(ref _NombreCompleto, value);
        }
    }

    public string TipoUsuario
    {
        get
        {
            return _tipoUsuario;
        }
        set
        {
            SetProperty(ref _tipoUsuario, value);
        }
    }

    public string NIF
    {
        get
        {
            return _nif;
        }
        set
        {
            SetProperty(ref _nif, value);
        }
    }

    public string TelefonoMovil
    {
        get
        {
            return _TelefonoMovil;
        }
        set
        {
            SetProperty(ref _TelefonoMovil, value);
        }
    }

    public string CorreoElectronico
    {
        get
        {
            return _CorreoElectronico;
        }
        set
        {
            SetProperty(ref _CorreoElectronico, value);
        }
    }

    private byte[] _UserAvatar = null;
    /// <summary>
    /// Raw image bytes for the avatar. Null means no photo: DeleteUserPhoto sets it that way, and
    /// SetDataContextPerfilUsuario leaves it that way when the profile is missing.
    /// </summary>
    public byte[] UserAvatar
    {
        get
        {
            return _UserAvatar;
        }
        set
        {
            SetProperty(ref _UserAvatar, value);
        }
    }

    private IMvxCommand _CambiarFotoCommand;
    public IMvxCommand CambiarFotoCommand
    {
        get
        {
            _CambiarFotoCommand ??= new MvxCommand(async () => await CambiarFotoCommandExecute());
            return _CambiarFotoCommand;
        }
    }
    /// <summary>
    /// The chosen option is matched against the same localized strings used to build the sheet, so
    /// Cancel or any other reply falls through with no action. IsBusy is set only after the sheet
    /// closes, while the selected action runs.
    /// </summary>
    private async Task CambiarFotoCommandExecute()
    {
        var listaOpciones = new List<string>
        {
            GetLocalizedText("Eliminarfoto"),
            GetLocalizedText("Hacerfoto"),
            GetLocalizedText("Seleccionarfoto")
        };
        var actionResponse = await _navigationService.ShowActionSheetDialogAsync(GetLocalizedText("Foto"), GetLocalizedText("Cancel"), listaOpciones, ConfirmationButtonStyle.Blanco);

        try
        {
            IsBusy = true;

            if (actionResponse.Equals(GetLocalizedText("Eliminarfoto")))
            {
                await DeleteUserPhoto();
            }
            else if (actionResponse.Equals(GetLocalizedText("Hacerfoto")))
            {
                await TakeCameraPhoto();
            }

            else if (actionResponse.Equals(GetLocalizedText("Seleccionarfoto")))
            {
                await PickGalleryPhoto();
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }


    /// <summary>
    /// Clears the local avatar only after EliminarFoto completes; if that call throws, the avatar
    /// stays and the error reaches the caller's catch.
    /// </summary>
    private async Task DeleteUserPhoto()
    {
        var Manager = IoCProvider.Resolve<IPerfiladoManager>();
        await Manager.EliminarFoto();
        UserAvatar = null;
    }

    /// <summary>
    /// On Android it first checks permissions and returns quietly when they are not granted. It
    /// also returns quietly when the device cannot capture or the user cancels, since
    /// CapturePhotoAsync then yields null.
    /// </summary>
    private async Task TakeCameraPhoto()
    {
        if (App.IsAndroid())
        {
            if (!IoCProvider.Resolve<IPermissionsService>().CheckPermissions())
            {
                return;
            }
        }

        if (!MediaPicker.IsCaptureSupported)
        {
            return;
        }

        FileResult? file = await MediaPicker.CapturePhotoAsync();

        if (file is null)
        {
            return;
        }

        // Orientation is fixed on Android before the bytes are read, so the thumbnail is built
        // from the corrected file.
        if (App.IsAndroid())
        {
            await IoCProvider.Resolve<Mobile.Platform.Media.IMediaFileExtensions>().FixOrientationAsync(file);
        }

        Stream stream = await file.OpenReadAsync();
#pragma warning disable CA1416 // Validar la compatibilidad de la plataforma
        // Only the thumbnail, not the full photo, is uploaded and shown; ImageSize.Thumbnail sets
        // its size.
        byte[]? thumbnail = _imageService.CreateThumbnail(stream.ToArray(), ImageSize.Thumbnail);
#pragma warning restore CA1416 // Validar la compatibilidad de la plataforma

        var Manager = IoCProvider.Resolve<IPerfiladoManager>();
        await Manager.AñadirModificarFoto(thumbnail, file.ContentType);

        // UserAvatar changes only after the upload succeeds, so a failed upload leaves the
        // previous photo on screen.
        UserAvatar = thumbnail;
    }

    /// <summary>
    /// Same steps as TakeCameraPhoto but picking from the gallery, with no Android permission
    /// check. It has its own try/catch, so its errors are reported here rather than in
    /// CambiarFotoCommandExecute.
    /// </summary>
    private async Task PickGalleryPhoto()
    {
        try
        {
            if (!MediaPicker.IsCaptureSupported)
            {
                return;
            }

            FileResult? file = await MediaPicker.PickPhotoAsync();

            if (file is null)
            {
                return;
            }

            if (App.IsAndroid())
            {
                await IoCProvider.Resolve<Mobile.Platform.Media.IMediaFileExtensions>().FixOrientationAsync(file);
            }

            Stream stream = await file.OpenReadAsync();
#pragma warning disable CA1416 // Validar la compatibilidad de la plataforma
            byte[]? thumbnail = _imageService.CreateThumbnail(stream.ToArray(), ImageSize.Thumbnail);
#pragma warning restore CA1416 // Validar la compatibilidad de la plataforma

            var Manager = IoCProvider.Resolve<IPerfiladoManager>();
            await Manager.AñadirModificarFoto(thumbnail, file.ContentType);

            UserAvatar = thumbnail;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
    }


    /// <summary>
    /// Copies the name, the NIF and the login type's enum name from App.Usuario. The avatar is
    /// copied only when Perfil is set, and nothing changes at all when App.Usuario is null.
    /// </summary>
    private void SetDataContextPerfilUsuario()
    {
        if (App.Usuario != null)
        {
            if (App.Usuario.Perfil != null)
            {
                UserAvatar = App.Usuario.FotoBytes;
            }
            NombreCompleto = App.Usuario.NombreCompleto;
            TipoUsuario = App.Usuario.TipoUsuario.ToString();
            NIF = App.Usuario.NIF;
        }
    }


    /// <summary>
    /// Wraps the camera path in its own busy flag and error handling, because it does not run
    /// inside CambiarFotoCommandExecute's try block.
    /// </summary>
    public async Task OnWritePermissionGranted()
    {
        try
        {
            IsBusy = true;

            await TakeCameraPhoto();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

}
