/*
 * Lets the user authorise a Bizum send from a different account through a strong customer
 * authentication (SCA) process. Initialize shows the source account, starts the process through
 * the resolved ISCAManager, keeps its id and records whether an SMS code and a signing key are
 * required. Those flags and the typed values decide whether ContinuarCommand can run, so each of
 * their setters re-evaluates it. Continuar finishes the process with the stored id and opens the
 * donation info or detail screen; if finishing fails, it shows an error dialog and closes this
 * step. Back navigation and Cancel both close the step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class BizumEnviarAutorizacionCuentaViewModel : BaseReturnableWizardViewModel<BizumEnviarAutorizacionCuentaViewModelArgs>    
{
    /// <summary>
    /// Set in Initialize from the started process and passed back to the manager by ReenviarSMS and
    /// Continuar, so it stays null if starting the process threw.
    /// </summary>
    private string idProcesoSca;

    #region Properties

    #region Cuentas

    private string _NumeroCuenta;
    public string NumeroCuenta { get => _NumeroCuenta; set => SetProperty(ref _NumeroCuenta, value); }


    private string _NombreCuenta;
    public string NombreCuenta { get => _NombreCuenta; set => SetProperty(ref _NombreCuenta, value); }

    #endregion
    #region Firma

    private string _Sms;
    public string Sms
    {
        get => _Sms;
        set
        {
            SetProperty(ref _Sms, value);
            // Re-evaluating here enables or disables Continuar as the user types, because
            // CanExecuteContinuarCommand reads this value.
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    private bool _requiereSMS;

    public bool RequiereSMS
    {
        get => _requiereSMS;
        set
        {
            SetProperty(ref _requiereSMS, value);
            // Changing a requirement flag can make Continuar available or unavailable even when no
            // text changes.
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    private bool _requiereClaveFirma;

    public bool RequiereClaveFirma
    {
        get => _requiereClaveFirma;
        set
        {
            SetProperty(ref _requiereClaveFirma, value);
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    private string _claveFirma;

    public string ClaveFirma
    {
        get => _claveFirma;
        set
        {
            SetProperty(ref _claveFirma, value);
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }
    #endregion
    #region LogicaPantalla

    /// <summary>
    /// Starts false and only VisualizarClaveFirmaCommand flips it, so the view decides what hidden
    /// means.
    /// </summary>
    private bool _ClaveFirmaVisible;
    public bool ClaveFirmaVisible { get => _ClaveFirmaVisible; set => SetProperty(ref _ClaveFirmaVisible, value); }

    private bool _ClaveSmsVisible;
    public bool ClaveSmsVisible { get => _ClaveSmsVisible; set => SetProperty(ref _ClaveSmsVisible, value); }    
    #endregion
    #endregion

    #region Commands    
    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => false;
    public override bool UsarSoloFlechaAtras => true;

    #region CommandVisualizarClaveFirma

    private IMvxAsyncCommand _VisualizarClaveFirmaCommand;

    /// <summary>
    /// Gets the VisualizarClaveFirmaCommand command.
    /// </summary>
    public IMvxAsyncCommand VisualizarClaveFirmaCommand => _VisualizarClaveFirmaCommand ??= new MvxAsyncCommand(async () => { await ExecuteVisualizarClaveFirmaCommand(); }, () => { return CanExecuteVisualizarClaveFirmaCommand(); });

    /// <summary>
    /// Method to execute VisualizarClaveFirmaCommand
    /// </summary>
    private async Task ExecuteVisualizarClaveFirmaCommand()
    {
        try
        {
            // Each run inverts the current value, so two taps restore the original visibility.
            ClaveFirmaVisible = ! ClaveFirmaVisible;

        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    /// <summary>
    /// Check command availability. (non async)
    /// </summary>
    private bool CanExecuteVisualizarClaveFirmaCommand()
    {
        return true;
    }

    #endregion

    #region CommandVisualizarClaveSms

    private IMvxAsyncCommand _VisualizarClaveSmsCommand;

    /// <summary>
    /// Gets the VisualizarClaveSmsCommand command.
    /// </summary>
    public IMvxAsyncCommand VisualizarClaveSmsCommand => _VisualizarClaveSmsCommand ??= new MvxAsyncCommand(async () => { await ExecuteVisualizarClaveSmsCommand(); }, () => { return CanExecuteVisualizarClaveSmsCommand(); });

    /// <summary>
    /// Method to execute VisualizarClaveSmsCommand
    /// </summary>
    private async Task ExecuteVisualizarClaveSmsCommand()
    {
        try
        {
            ClaveSmsVisible = ! ClaveSmsVisible;
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    /// <summary>
    /// Check command availability. (non async)
    /// </summary>
    private bool CanExecuteVisualizarClaveSmsCommand()
    {
        return true;
    }

    #endregion

    #region CommandReenviarSMS

    private IMvxAsyncCommand _reenviarSMSCommand;

    public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ??= new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }, () => { return CanExecuteReenviarSMSCommand(); });

    /// <summary>
    /// Method to execute ReenviarSMSCommand
    /// </summary>
    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;
            // Retries the existing process under the same operation type instead of starting a new
            // one, so the later FinalizarProceso call still uses the same id.
            await Mvx.IoCProvider.Resolve<JaltatixManagers.ISCAManager>().ReintentarProceso(idProcesoSca, OperacionSca.Bizum_EnviarBizumConCuentaDiferente);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
        finally
        {
            // Cleared in finally so the busy state ends even when the retry throws and the error
            // handler runs.
            IsBusy = false;
        }
    }

    /// <summary>
    /// Check command availability. (non async)
    /// </summary>
    private bool CanExecuteReenviarSMSCommand()
    {
        return true;
    }

    #endregion
    #region CommandContinuar

    private IMvxAsyncCommand _continuarCommand;

    /// <summary>
    /// Gets the ContinuarCommand command.
    /// </summary>
    public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); }, () => { return CanExecuteContinuarCommand(); });

    /// <summary>
    /// Method to execute ContinuarCommand
    /// </summary>
    private async Task ExecuteContinuarCommand()
    {
        try
        {
            IsBusy = true;
            // Only fields the process declared as required are sent. For example, if only SMS is
            // required, the list holds one SMS entry and any typed signing key is ignored; if
            // neither is required, an empty list is sent.
            var validacionesSca = new List<ValidacionSca>();
            if (RequiereSMS)
            {
                validacionesSca.Add(new ValidacionSca
                {
                    Tipo = TipoCampoSca.SMS,
                    Valor = Sms,
                });
            }

            if (RequiereClaveFirma)
            {
                validacionesSca.Add(new ValidacionSca
                {
                    Tipo = TipoCampoSca.ClaveFirma,
                    Valor = ClaveFirma,
                });
            }

            // A true result counts as authorised; false falls through to the error dialog below,
            // while an exception goes to the catch block instead.
            if (await Mvx.IoCProvider.Resolve<JaltatixManagers.ISCAManager>().FinalizarProceso(idProcesoSca, validacionesSca))
            {
                    // Donations go to the ONG info screen and other sends go to the detail screen;
                    // both receive the same operation data and Flat value.
                    if (InputParameter.EsDonacion)
                    {
                        var navigationParam = new BizumEnviarOngInfoViewModelArgs
                        {
                            DatosOperacion = InputParameter?.DatosOperacion,
                            Flat = InputParameter?.Flat,
                        };
                        await _navigationService.Navigate<BizumEnviarOngInfoViewModel, BizumEnviarOngInfoViewModelArgs>(navigationParam);
                    }
                    else
                    {
                        var navigationParam = new BizumEnviarDetalleViewModelArgs()
                        {
                            DatosOperacion = InputParameter?.DatosOperacion,
                            Flat = InputParameter?.Flat,
                        };
                        await _navigationService.Navigate<BizumEnviarDetalleViewModel, BizumEnviarDetalleViewModelArgs>(navigationParam);
                    }
                    // Returning here skips the error dialog and the Close call that follow.
                    return;
            }
         
            // Reached only when FinalizarProceso returns false; after the dialog is dismissed,
            // this step closes itself.
            await _navigationService.ShowConfirmationDialogAsync(
                GetLocalizedText("DescripcionMensajeError"),
                GetLocalizedText("TituloMensajeError"),
                GetLocalizedText("Volver"),
                string.Empty,
                "laf_info_error",
                ConfirmationButtonStyle.Azul,
                ConfirmationButtonStyle.Blanco,
                false,false,false,false,
                TextMensajeAligment.Left);
             await _navigationService.Close(this);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
        finally
        {
            // Runs on success, on a failed finish and on an exception, so the busy state never
            // remains set after Continuar ends.
            IsBusy = false;
        }
    }

    /// <summary>
    /// Check command availability. (non async)
    /// </summary>
    private bool CanExecuteContinuarCommand()
    {
        // For example, with RequiereSMS true and Sms empty, the method returns false; a signing
        // key that is not required is never checked. With no required fields, it returns true.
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

    #region CommandCancelar

    private IMvxAsyncCommand _cancelarCommand;

    /// <summary>
    /// Gets the CancelarCommand command.
    /// </summary>
    public IMvxAsyncCommand CancelarCommand => _cancelarCommand ??= new MvxAsyncCommand(async () => { await ExecuteCancelarCommand(); }, () => { return CanExecuteCancelarCommand(); });

    /// <summary>
    /// Method to execute CancelarCommand
    /// </summary>
    private async Task ExecuteCancelarCommand()
    {
        try
        {
            // Only closes this step and makes no manager call for the started SCA process.
            await _navigationService.Close(this);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    /// <summary>
    /// Check command availability. (non async)
    /// </summary>
    private bool CanExecuteCancelarCommand()
    {
        return true;
    }

    #endregion

    #endregion
    #region Constructor

    public BizumEnviarAutorizacionCuentaViewModel() : base()
    {

    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // Fills the read-only account display with the source account's IBAN and alias from
            // the wizard input.
            NumeroCuenta = InputParameter?.DatosOperacion.CuentaOrigen.Iban;
            NombreCuenta = InputParameter?.DatosOperacion.CuentaOrigen.Alias;

            // The returned CamposRequeridos list decides which inputs the form requires and,
            // through the flags, whether Continuar can run.
            var scaProceso = await Mvx.IoCProvider.Resolve<JaltatixManagers.ISCAManager>().IniciarProceso(OperacionSca.Bizum_EnviarBizumConCuentaDiferente);
            idProcesoSca = scaProceso.IdProcesoSca;
            RequiereSMS = scaProceso.CamposRequeridos.Any(c => c == TipoCampoSca.SMS);
            RequiereClaveFirma = scaProceso.CamposRequeridos.Any(c => c == TipoCampoSca.ClaveFirma);
        }
        catch (Exception e)
        {
            // Initialize passes true as the extra argument to the handler, which the commands do
            // not do.
            await HandleTalvotixError(e, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    #endregion
    /// <summary>
    /// Routes the back arrow through CancelarCommand, so going back behaves the same as Cancel.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await CancelarCommand.ExecuteAsync();
    }
}
