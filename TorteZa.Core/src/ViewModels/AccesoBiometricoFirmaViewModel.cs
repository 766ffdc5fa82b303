/*
 * Drives the screen that confirms the user with a strong-authentication (SCA) process before
 * biometric access is turned on. Initialize first checks whether the signature key is blocked and,
 * if so, shows a dialog and closes with Exito = false. Otherwise it starts a CambioClaveFirma
 * process, keeps its id and records which fields (SMS code, signature key) the process asks for.
 * Those flags and the values the user types decide when Continuar can run, and Continuar sends
 * them with the stored id to finish the process. The screen closes with true on success, false on
 * rejection or error, and a null result on cancel or back navigation.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class AccesoBiometricoFirmaViewModel : BaseViewModel<AccesoBiometricoFirmaViewModelArgs, AccesoBiometricoResult>
{
    #region 1. Atributos (inicializar comandos y variables en base a su inicialización)
    /// <summary>
    /// Process id returned by IniciarProceso in Initialize; ReintentarProceso and FinalizarProceso
    /// both reuse it, so it stays null until Initialize has started the process.
    /// </summary>
    private string idProcesoSca;
    private string _NumeroCuenta;
    private string _NombreCuenta;
    private string _Sms;
    /// <summary>
    /// Set from the process's CamposRequeridos; together with _requiereClaveFirma it decides which
    /// fields Continuar sends and which must be non-empty before it can run.
    /// </summary>
    private bool _requiereSMS;
    private bool _requiereClaveFirma;
    private string _claveFirma;
    private bool _ClaveFirmaVisible;
    private bool _ClaveSmsVisible;
    private IMvxAsyncCommand _VisualizarClaveFirmaCommand;
    private IMvxAsyncCommand _VisualizarClaveSmsCommand;
    private IMvxAsyncCommand _reenviarSMSCommand;
    private IMvxAsyncCommand _continuarCommand;
    private IMvxAsyncCommand _cancelarCommand;
    #endregion

    #region 2. Constructor y destructor
    public AccesoBiometricoFirmaViewModel()
    {
    }
    #endregion

    #region 3. Ciclo de vida VM (metodos asociados al ciclo de vida de la VM)
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            MostrarToolbarInferior = false;

            var userManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();

            // A blocked signature key ends the screen before any SCA process is started, so
            // idProcesoSca is never set on this path.
            if ((await userManager.VerificarAccesoUsuario()).ClaveFirmaBloqueada)
            {
                await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("ClaveFirmaNoValida"),
                        GetLocalizedText("TituloFirmaNoValida"), GetLocalizedSharedText("Ok"),
                        imageSource: "laf_icon_info_alerta",
                        okButtonStyle: ConfirmationButtonStyle.Azul,
                        cancelButtonStyle: ConfirmationButtonStyle.Blanco);

                await _navigationService.Close(this, new AccesoBiometricoResult { Exito = false });
                return;
            }

            var SCAManager = Mvx.IoCProvider.Resolve<ISCAManager>();
            // The same OperacionSca value is passed again when the SMS is resent, so the resend
            // targets the process started here.
            var iniciarProceso = await SCAManager.IniciarProceso(OperacionSca.CambioClaveFirma, null);
            idProcesoSca = iniciarProceso.IdProcesoSca;

            // Example: if CamposRequeridos holds only Sms, RequiereSMS becomes true and
            // RequiereClaveFirma false, so Continuar needs only the SMS code and sends just that
            // one field.
            RequiereSMS = iniciarProceso.CamposRequeridos.Any(c => c == TipoCampoSca.Sms);
            RequiereClaveFirma = iniciarProceso.CamposRequeridos.Any(c => c == TipoCampoSca.ClaveFirma);

            IsBusy = false;
            
        }
        catch (Exception ex)
        {
            // The exception object is not used; any failure while checking access or starting the
            // process shows the generic error dialog and closes with Exito = false.
            _ = ex;
            await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("ErrorProceso"),
            GetLocalizedText("TituloErrorProceso"), GetLocalizedSharedText("Ok"), imageSource: "laf_icon_info_alerta", okButtonStyle: ConfirmationButtonStyle.Azul, cancelButtonStyle: ConfirmationButtonStyle.Blanco);

            await _navigationService.Close(this, new AccesoBiometricoResult { Exito = false });
        }
    }
    #endregion

    #region 4. Binding
    public string NumeroCuenta
    {
        get => _NumeroCuenta;
        set => SetProperty(ref _NumeroCuenta, value);
    }

    public string NombreCuenta
    {
        get => _NombreCuenta;
        set => SetProperty(ref _NombreCuenta, value);
    }

    public string Sms
    {
        get => _Sms;
        set
        {
            SetProperty(ref _Sms, value);
            // Each input and flag setter re-raises CanExecuteChanged so the bound Continue button
            // is enabled or disabled as soon as a value changes.
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    public bool RequiereSMS
    {
        get => _requiereSMS;
        set
        {
            SetProperty(ref _requiereSMS, value);
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    public bool RequiereClaveFirma
    {
        get => _requiereClaveFirma;
        set
        {
            SetProperty(ref _requiereClaveFirma, value);
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    public string ClaveFirma
    {
        get => _claveFirma;
        set
        {
            SetProperty(ref _claveFirma, value);
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    public bool ClaveFirmaVisible
    {
        get => _ClaveFirmaVisible;
        set => SetProperty(ref _ClaveFirmaVisible, value);
    }

    public bool ClaveSmsVisible
    {
        get => _ClaveSmsVisible;
        set => SetProperty(ref _ClaveSmsVisible, value);
    }

    #region Commandos ViewModels

    #region VisualizarClaveFirmaCommand
    public IMvxAsyncCommand VisualizarClaveFirmaCommand
    {
        // Each command is built on first access and cached in its field, so later reads return the
        // same instance.
        get => _VisualizarClaveFirmaCommand ?? (_VisualizarClaveFirmaCommand = new MvxAsyncCommand(async () => await ExecuteVisualizarClaveFirmaCommand(), () => CanExecuteVisualizarClaveFirmaCommand()));
    }

    private async Task ExecuteVisualizarClaveFirmaCommand()
    {
        try
        {
            // Only flips the flag; the view binds to it to show or mask the typed signature key.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
    }

    private bool CanExecuteVisualizarClaveFirmaCommand()
    {
        return true;
    }
    #endregion
    
    #region VisualizarClaveSmsCommand
    public IMvxAsyncCommand VisualizarClaveSmsCommand
    {
        get => _VisualizarClaveSmsCommand ?? (_VisualizarClaveSmsCommand = new MvxAsyncCommand(async () => await ExecuteVisualizarClaveSmsCommand(), () => CanExecuteVisualizarClaveSmsCommand()));
    }

    private async Task ExecuteVisualizarClaveSmsCommand()
    {
        try
        {
            ClaveSmsVisible = !ClaveSmsVisible;
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
    }

    private bool CanExecuteVisualizarClaveSmsCommand()
    {
        return true;
    }
    #endregion
    
    #region ReenviarSMSCommand
    public IMvxAsyncCommand ReenviarSMSCommand
    {
        get => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), () => CanExecuteReenviarSMSCommand()));
    }

    /// <summary>
    /// Asks the manager to retry the current process under the same id and operation; failures go
    /// to the shared error handler and the screen stays open.
    /// </summary>
    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;

            var sca = Mvx.IoCProvider.Resolve<ISCAManager>();
            await sca.ReintentarProceso(idProcesoSca, OperacionSca.CambioClaveFirma);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            // Runs on success and failure alike, so the busy indicator is always cleared after a
            // resend.
            IsBusy = false;
        }
    }

    private bool CanExecuteReenviarSMSCommand()
    {
        return true;
    }
    #endregion

    #region ContinuarCommand
    public IMvxAsyncCommand ContinuarCommand
    {
        get => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
    }

    private async Task ExecuteContinuarCommand()
    {
        try
        {
            IsBusy = true;

            // Only the fields the process asked for are added, SMS first and signature key second;
            // a field that is not required is left out even if the user typed it.
            var camposSca = new List<ValidacionSca>();
            if (RequiereSMS)
            {
                camposSca.Add(new ValidacionSca { Tipo = TipoCampoSca.Sms, Valor = Sms });
            }

            if(RequiereClaveFirma)
            {
                camposSca.Add(new ValidacionSca { Tipo = TipoCampoSca.ClaveFirma, Valor = ClaveFirma });
            }

            var SCAManager = Mvx.IoCProvider.Resolve<ISCAManager>();
            // The manager answers with a bool: true means the entered values were accepted, false
            // means they were not.
            var finalizar = await SCAManager.FinalizarProceso(idProcesoSca, camposSca);

            if (finalizar)
            {
                // Acceso con Biometrico 
                App.RememberUser.TouchIdStatus = TouchIdSelectedAccess.Touchidfiles;
                App.RememberUser.AccesoBeltelin = App.Usuario.AccesoModoIniciacion;
                InputParameter.UserManager.UpdateRememberUser(App.RememberUser);
                var secureStoreService = Mvx.IoCProvider.Resolve<ISecureStorageService>();
                // The refresh token is stored under the upper-cased user code, e.g. user code
                // "abc" is saved under key "ABC".
                secureStoreService.SavePasswordForUser(App.Usuario.CodigoUsuario.ToUpper(), App.Usuario.RefreshTokenIdentity);

                await _navigationService.Close(this, new AccesoBiometricoResult { Exito = true });
                return;
            }

            // A rejected validation shows a single-button error dialog (cancel hidden) and then
            // closes with Exito = false, so the user cannot retry on this screen.
            await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("DescripcionMensajeError"),
                        GetLocalizedText("TituloMensajeError"), GetLocalizedText("Volver"),
                        string.Empty,
                        imageSource: "laf_info_error",
                        okButtonStyle: ConfirmationButtonStyle.Azul,
                        cancelButtonStyle: ConfirmationButtonStyle.Blanco,
                        cancelButtonIsVisible: false,
                        doubleButton: false,
                        textMensajeAligment: TextMensajeAligment.Left);

            await _navigationService.Close(this, new AccesoBiometricoResult { Exito = false });
        }
        catch (Exception ex)
        {
            _ = ex;
            // Exceptions while finishing the process get the same generic dialog and false result
            // as failures in Initialize.
            await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("ErrorProceso"),
            GetLocalizedText("TituloErrorProceso"), GetLocalizedSharedText("Ok"), imageSource: "laf_icon_info_alerta", okButtonStyle: ConfirmationButtonStyle.Azul, cancelButtonStyle: ConfirmationButtonStyle.Blanco);

            await _navigationService.Close(this, new AccesoBiometricoResult { Exito = false });
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Example: with RequiereSMS true and Sms empty the command is disabled; with neither flag set
    /// it is enabled even with both fields empty.
    /// </summary>
    private bool CanExecuteContinuarCommand()
    {
        if (RequiereSMS && string.IsNullOrEmpty(Sms))
        {
            return false;
        }
        if (RequiereClaveFirma && string.IsNullOrEmpty(ClaveFirma))
        {
            return false;
        }
        return true;
    }
    #endregion

    #region CancelarCommand
    public IMvxAsyncCommand CancelarCommand
    {
        get => _cancelarCommand ?? (_cancelarCommand = new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand()));
    }

    private async Task ExecuteCancelarCommand()
    {
        try
        {
            // The result is created without setting Exito, so it stays null and the caller can
            // tell a cancel apart from a failure (false).
            await _navigationService.Close(this, new AccesoBiometricoResult());
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
    }

    private bool CanExecuteCancelarCommand()
    {
        return true;
    }
    #endregion

    #endregion

    /// <summary>
    /// Back navigation goes through CancelarCommand, so it closes with the same null-Exito result
    /// as the cancel button.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await CancelarCommand.ExecuteAsync();
    }

    #endregion
}

/// <summary>
/// Result handed back on close: Exito is true after a successful validation, false when the key is
/// blocked, validation fails or an error occurs, and null on cancel.
/// </summary>
public class AccesoBiometricoResult
{
    public bool? Exito { get; set; }
}
