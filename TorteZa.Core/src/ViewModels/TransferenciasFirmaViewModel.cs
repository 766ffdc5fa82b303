/*
 * Runs the signing step of a transfer wizard and routes the user by the outcome. Initialize builds
 * a FirmaIdentidadViewModel from the operation's signing data, wires this view model's sign and
 * resend-SMS commands into it, and records an analytics step. After a successful signature,
 * OnFinalizarFirmarOk calls the finalize method that fits the transfer kind: SEPA, immediate,
 * urgent, or otherwise international. It then navigates to the confirmation, error or accounts
 * screen. The resultFinalizar field is shared with ResultFirmarOk, so it must be assigned before
 * that check runs. Cancelling asks the user first, reports the cancellation when an operation id
 * exists, and closes the wizard.
 */
using Duende.IdentityModel.OidcClient.Browser;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.IoC;
using TorteZa.Core.JaltatixManagers;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Duende.IdentityModel.OidcClient;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Carries the data of the operation being signed. DatosOperacionTransferencia also decides which
/// finalize call is used, and most of the other values are passed on unchanged to the confirmation
/// screen.
/// </summary>
public class TransferenciasFirmaViewModelArgs : BaseViewModelArgs
{
    public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
    public UsuarioBeneficiarioDto Beneficiario { get; set; }
    public UsuarioOrdenanteDto Ordenante { get; set; }
    public bool EsDesdeAgenda { get; set; }
    public OperacionTransferenciaInternacional OperacionInternacional { get; internal set; }
    public string NumeroProducto { get; internal set; }
    public ValidarVopResponse ResultVoP { get; internal set; }
}

public class TransferenciasFirmaViewModel : BaseReturnableWizardViewModel<TransferenciasFirmaViewModelArgs>
{
    /// <summary>
    /// Holds the ErrorMessage of a failed finalize result. ResultFirmarOk sets it, and
    /// OnFinalizarFirmarOk resets it to empty before each finalize.
    /// </summary>
    private string resultMessageError;
    private readonly ITransferenciasManager _transferenciasManager;

    /// <summary>
    /// Resolves the transfers manager from the IoC container once. Every finalize call in this
    /// class that is not in the FirmaIdentidadException handler goes through this instance.
    /// </summary>
    public TransferenciasFirmaViewModel()
    {
        _transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
    }

    // never return to this, confirmation etc
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;
    /// <summary>
    /// Firma must exist before RegistrarFirma runs and before FirmarCommand can run, so
    /// InicializarOperacion is awaited first. If it throws, the analytics step is not recorded.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            await InicializarOperacion();
            RegistrarFirma();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    #region FirmarCommand
    private IMvxAsyncCommand _firmarCommand;

    /// <summary>
    /// The can-execute check delegates to Firma and returns false while Firma is still null.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); },
         () => { return CanExecuteFirmarCommand(); }));

    // Excute firma generica
    private FinalizarBaseTransferenciaResponse? resultFinalizar;
    /// <summary>
    /// Signs through Firma.Firmar. A null result finalizes nothing and only clears IsBusy. A
    /// non-null result is finalized and routed by OnFinalizarFirmarOk.
    /// </summary>
    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;
            // Sets the loading text shown while the busy state is on.
            CargandoStr = GetLocalizedText("CargandoStr");
            OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
            if (operacionFirmaFinalizar != null)
                await OnFinalizarFirmarOk(operacionFirmaFinalizar);
        }
        catch (FirmaIdentidadException fex)
        {
            // A signing failure carries its own OperacionFirmaFinalizar. It is sent to the
            // finalize method for the same transfer kind, inside a delegate that
            // Firma.OnFinalizarFirmarError runs together with the page Title.
            _log.LogDebug("Error firmando " + fex.Message);

            ITransferenciasManager _transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
            // Branch order is the same here, in OnFinalizarFirmarOk and in OnCancelRequested:
            // SEPA, then immediate, then urgent, and anything else is treated as international. A
            // transfer flagged with more than one kind takes the first match.
            if (InputParameter.DatosOperacionTransferencia.IsTransferenciaSepa)
            {
                await Firma.OnFinalizarFirmarError(async () =>
                        await _transferenciasManager.FinalizarTransferenciaSepa(fex.OperacionFirmaFinalizar), Title);

            }
            else if (InputParameter.DatosOperacionTransferencia.IsTransferenciaInmediata)
            {
                await Firma.OnFinalizarFirmarError(async () =>
                    await _transferenciasManager.FinalizarTransferenciaInmediata(fex.OperacionFirmaFinalizar), Title);
            }
            else if (InputParameter.DatosOperacionTransferencia.IsTransferenciaUrgente)
            {
                await Firma.OnFinalizarFirmarError(async () =>
                     await _transferenciasManager.FinalizarTransferenciaOmf(fex.OperacionFirmaFinalizar), Title);

            }
            else
            {
                await Firma.OnFinalizarFirmarError(async () =>
                     await _transferenciasManager.FinalizarTransferenciaInternacional(fex.OperacionFirmaFinalizar), Title);
            }
        }
        catch (Exception ex)
        {
            // Any other failure is reported to HandleTalvotixError and recorded as an analytics
            // error built from the exception.
            await HandleTalvotixError(ex, false, "Client Operation");
            RegistrarFirmaError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteFirmarCommand()
    {
        return Firma != null && Firma.CanExecuteFirmar();
    }
    #endregion

    #region Methods

    /// <summary>
    /// Creates the signing helper from OperacionFirmaIniciar and hands it this view model's
    /// commands, so its buttons run ExecuteFirmarCommand and ExecuteReenviarSMSCommand here.
    /// InicializarFirma runs only after both commands have been assigned.
    /// </summary>
    public async Task InicializarOperacion()
    {
        Firma = FirmaIdentidadViewModel.GetInstance(InputParameter.DatosOperacionTransferencia.OperacionFirmaIniciar, GetLocalizedText("Confirmar"), GetLocalizedText("Firma"));
        Firma.FirmarCommand = FirmarCommand;
        Firma.ReenviarSMSCommand = ReenviarSMSCommand;
        await Firma.InicializarFirma();
    }


    /// <summary>
    /// Finalizes the signed operation, then checks four destinations in order. On success it goes
    /// to confirmation. On an immediate-transfer limit error it goes to the error screen with the
    /// limits option. When the title holds the fixed delay text it shows an alert and then the
    /// accounts screen. Otherwise it goes to the error screen with the backend message. Each branch
    /// returns right after navigating.
    /// </summary>
    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            resultMessageError = string.Empty;
            DatosExtrasTransferenciasInmediatas datosExtras = null;
            // Clears private data through IFileService before any finalize call is made.
            Mvx.IoCProvider.Resolve<IFileService>()?.DeletePrivateData();
            if (InputParameter.DatosOperacionTransferencia.IsTransferenciaSepa)
            {
                resultFinalizar = await _transferenciasManager.FinalizarTransferenciaSepa(operacionFirmaFinalizar);
            }
            else if (InputParameter.DatosOperacionTransferencia.IsTransferenciaInmediata)
            {
                // Copies the immediate-transfer response into a FinalizarBaseTransferenciaResponse
                // so the checks below treat every kind the same way. DatosExtras is kept apart
                // because only this kind fills it.
                var result = await _transferenciasManager.FinalizarTransferenciaInmediata(operacionFirmaFinalizar);
                datosExtras = result.DatosExtras;
                resultFinalizar = new FinalizarBaseTransferenciaResponse
                {
                    Error = result.Error,
                    ErrorMessage = result.ErrorMessage,
                    TituloMensaje = result.TituloMensaje
                };
            }
            else if (InputParameter.DatosOperacionTransferencia.IsTransferenciaUrgente)
            {
                resultFinalizar = await _transferenciasManager.FinalizarTransferenciaOmf(operacionFirmaFinalizar);
            }
            else
            {
                resultFinalizar = await _transferenciasManager.FinalizarTransferenciaInternacional(operacionFirmaFinalizar);
            }


            // ResultFirmarOk reads resultFinalizar, so it must run after one of the branches above
            // has assigned it.
            if (ResultFirmarOk())
            {
                RegistrarFirmaOk();
                // Stores the local time of the success both here and on the shared operation data
                // that goes to the confirmation screen.
                FechaOperacion = DateTime.Now;
                InputParameter.DatosOperacionTransferencia.FechaOperacion = FechaOperacion;

                // A beneficiary marked for the agenda is saved only after the transfer succeeds.
                // If this call throws, the catch below handles it and the confirmation screen is
                // not shown.
                if (InputParameter?.DatosOperacionTransferencia?.BeneficiarioAgenda != null)
                {
                    await Mvx.IoCProvider.Resolve<IAgendaTransferenciasManager>().AddBeneficiario(new AddAgendaBeneficiariosRequest
                    {
                        Beneficiario = InputParameter.DatosOperacionTransferencia.BeneficiarioAgenda
                    });
                }

                // OperacionInternacional is forwarded only when IsTransferenciaInternacional is
                // true. Titulo and Mensaje come from the finalize result, so even a successful
                // response passes its backend texts on.
                TransferenciasConfirmacionViewModelArgs inputParameter = new TransferenciasConfirmacionViewModelArgs
                {
                    DatosOperacionTransferencia = InputParameter?.DatosOperacionTransferencia,
                    Beneficiario = InputParameter?.Beneficiario,
                    Ordenante = InputParameter?.Ordenante,
                    EsDesdeAgenda = InputParameter.EsDesdeAgenda,
                    OperacionInternacional = IsTransferenciaInternacional ? InputParameter?.OperacionInternacional : null,
                    Flat = InputParameter?.Flat,
                    Titulo = resultFinalizar.TituloMensaje,
                    Mensaje = resultFinalizar.ErrorMessage,
                    ResultVoP = InputParameter?.ResultVoP
                };
                // Returns so that none of the failure branches below run.
                await _navigationService.Navigate<TransferenciasConfirmacionViewModel, TransferenciasConfirmacionViewModelArgs>(inputParameter);
                return;
            }

            // Only the immediate branch fills datosExtras, so this route can only follow an
            // immediate transfer. For example, ErrorLimiteInmediata true with
            // GestionarLimitesyCanales true opens the error screen showing the backend message and
            // the limits button.
            if (resultFinalizar != null && datosExtras?.ErrorLimiteInmediata == true)
            {
                TransferenciasErrorViewModelArgs transferenciasErrorViewModelArgs = new TransferenciasErrorViewModelArgs
                {
                    ErrorOperacion = true,
                    MensajeError = datosExtras.MensajeUsuarioErrorLimiteInmediata,
                    NavegarGestionarLimites = datosExtras.GestionarLimitesyCanales
                };

                await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(transferenciasErrorViewModelArgs);
                return;
            }


            // Matches the same fixed title text that makes ResultFirmarOk fail. Here the user sees
            // an informational dialog and is then sent to the accounts screen for NumeroProducto,
            // not to the error screen.
            if (resultFinalizar != null && !string.IsNullOrEmpty(resultFinalizar?.TituloMensaje) && resultFinalizar.TituloMensaje.Contains("Tiempo de ejecución mayor al previsto"))
            {
                await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("AlertaDescripcion"),
                                                                            GetLocalizedText("AlertaTitulo"),
                                                                            GetLocalizedText("Volver"),
                                                                            null,
                                                                            "laf_icon_info_alerta", ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco,
                                                                            true, false, false, false, TextMensajeAligment.Left);


                await _navigationService.Navigate<CuentasViewModel, CuentasViewModelArgs>(new CuentasViewModelArgs
                {
                    NumeroProducto = InputParameter?.NumeroProducto

                });
                return;
            }

            // Fallback for any other failure. If ErrorMessage is empty, the error screen shows its
            // own generic text, except for PasswordSMS logins, which get the empty message.
            TransferenciasErrorViewModelArgs errorOperacion = new TransferenciasErrorViewModelArgs
            {
                ErrorOperacion = true,
                MensajeError = resultFinalizar.ErrorMessage
            };

            await _navigationService.Navigate<TransferenciasErrorViewModel, TransferenciasErrorViewModelArgs>(errorOperacion);
        }
        catch (Exception ex)
        {
            // Failures during finalizing or navigation are reported and recorded as analytics
            // errors. The finally block clears IsBusy.
            await HandleTalvotixError(ex, false, "Client Operation");
            RegistrarFirmaError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Treats the result as failed when Error is set, or when TituloMensaje contains the fixed
    /// delay text even with Error false. For example, Error false with that title returns false,
    /// which leads to the limit-error check and then the alert branch.
    /// </summary>
    private bool ResultFirmarOk()
    {
        if (resultFinalizar.Error || (resultFinalizar?.TituloMensaje != null && resultFinalizar.TituloMensaje.Contains("Tiempo de ejecución mayor al previsto")))
        {
            resultMessageError = resultFinalizar.ErrorMessage;
            return false;
        }
        return true;
    }

    // give the escape hatch
    public override async Task<bool> OnCancelRequested()
    {
        // Returns false, keeping the user on this step, when they decline the shared cancel
        // confirmation.
        if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"),
          GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
        {
            try
            {
                // Without an operation id there is nothing to report, so only the wizard is
                // closed.
                if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    // The cancellation goes through the same finalize call as a normal signature,
                    // with the ErrorFirmaCanceladaManualmente code in place of signing data.
                    var errorOperacion = new OperacionFirmaFinalizar
                    {
                        ErrorCode = Models.Jaltatix.Firma.FirmaConstants.ErrorFirmaCanceladaManualmente,
                        OperacionId = Firma.IdOperacion
                    };


                    if (InputParameter.DatosOperacionTransferencia.IsTransferenciaSepa)
                    {
                        await _transferenciasManager.FinalizarTransferenciaSepa(errorOperacion);

                    }
                    else if (InputParameter.DatosOperacionTransferencia.IsTransferenciaInmediata)
                    {
                        await _transferenciasManager.FinalizarTransferenciaInmediata(errorOperacion);
                    }
                    else if (InputParameter.DatosOperacionTransferencia.IsTransferenciaUrgente)
                    {
                        await _transferenciasManager.FinalizarTransferenciaOmf(errorOperacion);
                    }
                    else
                    {
                        await _transferenciasManager.FinalizarTransferenciaInternacional(errorOperacion);
                    }

                }
            }
            catch
            {
            }
            // The empty catch above swallows any exception from the finalize calls, so the wizard
            // closes whether or not the report succeeded.
            return await _navigationService.ChangePresentation(new Presenters.CloseWizardPresentationHint());
        }
        return false;
    }
    #endregion

    #region Properties
    private bool _IsTransferenciaInternacional;
    /// <summary>
    /// Read by the analytics methods to choose the process name, and by OnFinalizarFirmarOk to
    /// decide whether OperacionInternacional is forwarded.
    /// </summary>
    public bool IsTransferenciaInternacional
    {
        get => _IsTransferenciaInternacional;
        set => SetProperty(ref _IsTransferenciaInternacional, value);
    }

    private string _Beneficiario;
    public string Beneficiario
    {
        get => _Beneficiario;
        set => SetProperty(ref _Beneficiario, value);
    }

    private string _BIC;
    public string BIC
    {
        get => _BIC;
        set => SetProperty(ref _BIC, value);
    }

    private string _Concepto;
    public string Concepto
    {
        get => _Concepto;
        set { SetProperty(ref _Concepto, value); RaisePropertyChanged(nameof(Concepto)); }
    }

    private string _CuentaAbono;
    public string CuentaAbono
    {
        get => _CuentaAbono;
        set => SetProperty(ref _CuentaAbono, value);
    }

    private string _CuentaCargo;
    public string CuentaCargo
    {
        get => _CuentaCargo;
        set => SetProperty(ref _CuentaCargo, value);
    }

    private string _Domicilio;
    public string Domicilio
    {
        get => _Domicilio;
        set => SetProperty(ref _Domicilio, value);
    }

    private DateTime _FechaOperacion;
    public DateTime FechaOperacion
    {
        get => _FechaOperacion;
        set => SetProperty(ref _FechaOperacion, value);
    }

    private string _FechaValor;
    public string FechaValor
    {
        get => _FechaValor;
        set => SetProperty(ref _FechaValor, value);
    }
    private AmountViewModel _importe;
    public AmountViewModel Importe
    {
        get => _importe;
        set => SetProperty(ref _importe, value);
    }
    private AmountViewModel _Comision;
    public AmountViewModel Comision
    {
        get => _Comision;
        set => SetProperty(ref _Comision, value);
    }
    private string _Ordenante;
    public string Ordenante
    {
        get => _Ordenante;
        set => SetProperty(ref _Ordenante, value);
    }

    private string _Pais;
    public string Pais
    {
        get => _Pais;
        set => SetProperty(ref _Pais, value);
    }

    private string _Poblacion;
    public string Poblacion
    {
        get => _Poblacion;
        set => SetProperty(ref _Poblacion, value);
    }

    //DATOS DISPOSITIVO IDENTIDAD DIGITAL
    private FirmaIdentidadViewModel _firma;
    /// <summary>
    /// Created in InicializarOperacion. FirmarCommand, ReenviarSMSCommand and OnCancelRequested all
    /// read it, and SetProperty notifies the view when it is replaced.
    /// </summary>
    public FirmaIdentidadViewModel Firma
    {
        get => _firma;
        set => SetProperty(ref _firma, value);
    }

    private IMvxCommand visualizarClaveFirmaCommand;
    public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

    /// <summary>
    /// Each call flips whether the signing key is shown. VisualizarClaveSMSCommand does the same
    /// for the SMS code.
    /// </summary>
    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    private IMvxCommand visualizarClaveSMSCommand;
    public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

    private void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    private bool claveFirmaVisible;
    public bool ClaveFirmaVisible
    {
        get => claveFirmaVisible;
        set => SetProperty(ref claveFirmaVisible, value);
    }

    private bool claveSMSVisible;
    public bool ClaveSMSVisible
    {
        get => claveSMSVisible;
        set => SetProperty(ref claveSMSVisible, value);
    }

    #region ReenviarSMSCommand

    private IMvxAsyncCommand reenviarSMSCommand;
    public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }));

    /// <summary>
    /// Sets IsBusy, yields for 100 ms, then asks Firma to resend the SMS. Errors are reported
    /// without leaving the screen.
    /// </summary>
    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;
            await Task.Delay(100);
            await Firma.ReenviarSMS();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }
    #endregion
    #endregion

    #region AdobeAnalitycs
    /// <summary>
    /// Returns null, the default for Dictionary. This step sends its analytics directly through
    /// TrackState in the methods below.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return default;
    }
    #endregion

    #region AnalyticsRegistry
    /// <summary>
    /// Records step 4 with status en curso and event 4. A repeated transfer, with ProcessName
    /// "repetir transferencia", reuses the caller's process name and adds ProcessTerm. Any other
    /// flow uses the fixed transfer subsection, an empty product code, and a name chosen by
    /// IsTransferenciaInternacional.
    /// </summary>
    private void RegistrarFirma()
    {
        if (InputParameter?.Flat?.ProcessName == "repetir transferencia")
        {
            

            TrackState(new DataLayerBuilder()
                .WithSubsections(InputParameter?.Flat?.ProcessName, "4 firma")
                .WithProductName(InputParameter?.Flat?.ProductName)
               
                .WithProcessStep("4")
                .WithProductType("cuentas")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("en curso")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(4, InputParameter?.Flat?.TransactionId)
                .Build());
        }
        else
        {
            TrackState(new DataLayerBuilder()
             .WithSubsections("transferencia", "4 firma")
             .WithProductName(InputParameter?.Flat?.ProductName)
             .WithProcessStep("4")
             .WithProductType("cuentas")
             .WithProductCode("")
             .WithProcessType("operativa cliente")
             .WithProcessName(IsTransferenciaInternacional ? "transferencia cuentas internacionales" : "transferencia cuentas")
             .WithProcessStatus("en curso")
             .WithTransactionID(InputParameter?.Flat?.TransactionId)
             .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
             .WithEvent(4, InputParameter?.Flat?.TransactionId)
             .Build());
        }

    }

    /// <summary>
    /// Splits the same way as RegistrarFirma, but for step 5, status completado and event 13. It is
    /// called only after ResultFirmarOk passes.
    /// </summary>
    private void RegistrarFirmaOk()
    {
        if (InputParameter?.Flat?.ProcessName == "repetir transferencia")
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections(InputParameter?.Flat?.ProcessName, "5 operacion ok")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProcessStep("5")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("completado")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }
        else
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("transferencia", "5 operacion ok")
                .WithProcessStep("5")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductCode("")
                .WithProcessType("operativa cliente")
                .WithProcessName(IsTransferenciaInternacional ? "transferencia cuentas internacionales" : "transferencia cuentas")
                .WithProcessStatus("completado")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }

    /// <summary>
    /// Builds an error page from the exception's type and message using the DataLayerBuilder
    /// helpers. It records no step, status or event.
    /// </summary>
    private void RegistrarFirmaError(Exception ex)
    {
        if (InputParameter?.Flat?.ProcessName == "repetir transferencia")
        {
            TrackState(new DataLayerBuilder()
                            .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(ex)}")
                            .WithSubsections(InputParameter?.Flat?.ProcessName, @"error", DataLayerBuilder.GetErrorMessage(ex))
                            .WithProductType("cuentas")
                            .WithProductCode("")
                            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                            .WithProcessType("operativa cliente")
                            .WithProcessName(InputParameter?.Flat?.ProcessName)
                            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                            .Build());
        }
        else
        {
            TrackState(new DataLayerBuilder()
               .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(ex)}")
               .WithSubsections("transferencia", @"error", DataLayerBuilder.GetErrorMessage(ex))
               .WithProductType("cuentas")
               .WithProductCode("")
               .WithTransactionID(InputParameter?.Flat?.TransactionId)
               .WithProcessType("operativa cliente")
               .WithProcessName(IsTransferenciaInternacional ? "transferencia cuentas internacionales" : "transferencia cuentas")
               .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
               .Build());
        }
        
    }

    /// <summary>
    /// String overload with the same layout. The given text fills both the page content type and
    /// the error subsection.
    /// </summary>
    private void RegistrarFirmaError(string error)
    {
        if (InputParameter?.Flat?.ProcessName == "repetir transferencia")
        {
            TrackState(new DataLayerBuilder()
                                        .WithPageContentType($"error:{error}")
                                        .WithSubsections(InputParameter?.Flat?.ProcessName, @"error", error)
                                        .WithProductType("cuentas")
                                        .WithProductCode("")
                                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                                        .WithProcessType("operativa cliente")
                                        .WithProcessName(InputParameter?.Flat?.ProcessName)
                                        .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                                        .Build());
        }
        else
        {
            TrackState(new DataLayerBuilder()
                                        .WithPageContentType($"error:{error}")
                                        .WithSubsections("transferencia", @"error", error)
                                        .WithProductType("cuentas")
                                        .WithProductCode("")
                                        .WithTransactionID(InputParameter?.Flat?.TransactionId)
                                        .WithProcessType("operativa cliente")
                                        .WithProcessName(IsTransferenciaInternacional ? "transferencia cuentas internacionales" : "transferencia cuentas")
                                        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                                        .Build());
        }
        
    }
    #endregion

}
