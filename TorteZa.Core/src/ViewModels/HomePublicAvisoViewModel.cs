/*
 * Shows a notice screen whose title, message, extra text, error flag and contact phone come from
 * the navigation arguments. Initialize copies those values into bindable properties and picks the
 * button label from the error flag. Both the Continue button and back navigation close the screen,
 * returning the error flag to the caller.
 */
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

// 1. Atributos
// 2. Constructor y destructor
// 3. Ciclo de vida VM
// 4. Binding
// 6. Commandos ViewModels
//      a. Continuar - MvvmCross.Commands.IMvxCommand - AsyncCommand

public class HomePublicAvisoViewModelArgs : BaseViewModelArgs
{

    /// <summary>
    /// Navigation arguments read once in Initialize; IsError also picks the button label and
    /// becomes the value returned on close.
    /// </summary>
    public string Titulo { get; set; }
    public string Mensaje { get; set; }
    public string MensajeExtra { get; set; }
    public bool IsError { get; set; }
    public string TelefonoContacto { get; set; }
}

public class HomePublicAvisoViewModel : BaseViewModel<HomePublicAvisoViewModelArgs, BoolViewModelResult>
{

    #region 1. Atributos (inicializar comandos y variables en base a su inicialización)

    private string _Titulo;
    private string _Mensaje;
    private string _MensajeExtra;
    private bool _IsError;
    private string _TextoBoton;
    private string _TelefonoContacto;

    #endregion

    #region 2. Constructor y destructor

    public HomePublicAvisoViewModel()
    {
    }
    #endregion

    #region 3. Ciclo de vida VM (metodos asociados al ciclo de vida de la VM)
    /// <summary>
    /// Copies the arguments into the bound properties; any exception is passed to the shared error
    /// handler and the busy flag is cleared in finally.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {

            IsBusy = true;

            // 1.- Inicializar valores View
            Titulo = InputParameter?.Titulo;
            Mensaje = InputParameter?.Mensaje;
            MensajeExtra = InputParameter?.MensajeExtra;
            IsError = InputParameter.IsError;
            TelefonoContacto = InputParameter?.TelefonoContacto;

            // Example: IsError true gives the "VolverAInicio" label, false gives "Continuar"; the
            // text itself comes from localization.
            if (IsError)
            {
                TextoBoton = GetLocalizedText("VolverAInicio");
            }
            else
            {
                TextoBoton = GetLocalizedText("Continuar");
            }

        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, true, "Client Operation", "", -1,
                "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    #endregion

    #region 4. Binding

    public string Titulo
    {
        get => _Titulo;
        set => SetProperty(ref _Titulo, value);
    }

    public string Mensaje
    {
        get => _Mensaje;
        set => SetProperty(ref _Mensaje, value);
    }

    public string MensajeExtra
    {
        get => _MensajeExtra;
        set => SetProperty(ref _MensajeExtra, value);
    }

    public bool IsError
    {
        get => _IsError;
        set => SetProperty(ref _IsError, value);
    }

    public string TextoBoton
    {
        get => _TextoBoton;
        set => SetProperty(ref _TextoBoton, value);
    }


    public string TelefonoContacto
    {
        get => _TelefonoContacto;
        set => SetProperty(ref _TelefonoContacto, value);
    }

    #endregion

    #region 6. Commandos ViewModels

    #region Continuar 

    private IMvxAsyncCommand _continuarCommand;
    public IMvxAsyncCommand ContinuarCommand
    {
        get => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
    }

    private async Task ExecuteContinuarCommand()
    {
        try
        {

            // The closing result carries IsError, so the caller gets true after an error notice
            // and false after an informational one.
            await _navigationService.Close(this, new BoolViewModelResult(IsError));
            return;

        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false, "Client Operation", "", -1,
                "https://www.banco.example/forms/informacion");
        }

    }

    private bool CanExecuteContinuarCommand()
    {
        return true;
    }
    #endregion




    #endregion

    public override Task OnBackNavigation()
    {
        // Back navigation runs the same command, so it returns the same IsError result as pressing
        // the button.
        return ContinuarCommand.ExecuteAsync();
    }
}
