/*
 * Runs the signing step of a transfer between two goals. Initialize asks IOperativasMetasManager
 * to start the transfer. If the start succeeds, it builds a FirmaIdentidadViewModel from the
 * returned signing URL and gives it this view model's sign and resend-SMS commands. A signature
 * result is finalized through FinalizarTraspasoEntreMetas with the operation id kept in
 * responseIniciar. An Aceptada state opens the confirmation screen; any other state, or a start
 * that reports an error, opens the error screen. Each outcome is also tracked as an Adobe
 * Analytics state built from the Flat data of the input parameter.
 */
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross.Commands;
using System;
using Convert = System.Convert;
using MvvmCross;
using TorteZa.Core.Models.Jaltatix;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;

namespace TorteZa.Core.ViewModels;

public class TraspasoMetaFirmaViewModel : BaseReturnableWizardViewModel<TraspasoMetaFirmaViewModelArgs>
{
    /// <summary>
    /// Reply from IniciarTraspasoEntreMetas, set by InicializarOperacion. Both finalize paths read
    /// its IdOperacion, so it must be set before signing. That holds because Firma, and with it the
    /// sign command, only exists after a start without error.
    /// </summary>
    private IniciarOperacionResponse responseIniciar;

    private FirmaIdentidadViewModel _firma;
    private IMvxAsyncCommand _firmarCommand;
    private IMvxCommand visualizarClaveFirmaCommand;
    private IMvxCommand visualizarClaveSMSCommand;
    /// <summary>
    /// Backing fields for the two visibility toggles; both start false.
    /// </summary>
    private bool claveFirmaVisible;
    private bool claveSMSVisible;
    private IMvxAsyncCommand _reenviarSMSCommand;

    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;



    #region [ Construction ]

    public TraspasoMetaFirmaViewModel() : base()
    {
    }

    #endregion

    #region [ Initialization ]

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // Runs before the analytics call. A start that reports an error navigates to the error
            // screen without throwing, so on that path both the error and the start of signing are
            // tracked.
            await InicializarOperacion();

            RegistrarInicioFirmaAdobe();
        }
        catch (Exception ex)
        {
            // Failures here pass true to HandleTalvotixError, while every command handler below
            // passes false. They include an InputParameter or user that is null, or an amount
            // Convert.ToDecimal cannot convert.
            await HandleTalvotixError(ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }


    #endregion

    #region [ Properties ]

    /// <summary>
    /// Stays null until InicializarOperacion gets a start without error. CanExecuteFirmarCommand
    /// depends on it, so signing is not offered while it is null.
    /// </summary>
    public FirmaIdentidadViewModel Firma { get => _firma; set => SetProperty(ref _firma, value); }

    #endregion

    #region [ Command Firmar ]

    public IMvxAsyncCommand FirmarCommand
    {
        get
        {
            // Created on first read and reused, so every reader, Firma included, gets the same
            // instance. Its CanExecute asks CanExecuteFirmarCommand each time it is queried.
            _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());
            return _firmarCommand;
        }
    }

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;
            // A null result ends the command with nothing finalized. A non-null one goes to
            // OnFinalizarFirmarOk, which handles its own exceptions and clears IsBusy itself.
            OperacionFirmaFinalizar response = await Firma.Firmar();
            if (response != null)
                await OnFinalizarFirmarOk(response);
        }
        catch (FirmaIdentidadException fex)
        {
            // The exception carries a signature result. Its error code, text, second factor and
            // token are sent with the stored operation id, in the same request shape
            // OnFinalizarFirmarOk builds.
            var _operativassMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            var request = new FinalizarOperacionRequest()
            {
                ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion.ToString(),
                SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                Token = fex.OperacionFirmaFinalizar.FirmaToken,
            };
            // The error finalize goes through FinalizarTraspasoEntreMetas, the same endpoint that
            // success uses.
            await Firma.OnFinalizarFirmarError(async () => await _operativassMetasManager.FinalizarTraspasoEntreMetas(request), Title);

            // Tracked after OnFinalizarFirmarError returns. An exception thrown inside this catch
            // is not taken by the sibling catch below; it leaves the command after the finally
            // clears IsBusy.
            RegistrarFirmaErrorAdobe(fex);
        }
        catch (Exception ex)
        {
            // OnFinalizarFirmarOk catches its own exceptions, so this branch receives failures
            // from the signing call itself. They are tagged in analytics by their error type.
            await HandleTalvotixError(ex, false);

            RegistrarFirmaErrorAdobe(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Returns false while Firma is null; otherwise the answer comes from Firma.CanExecuteFirmar.
    /// </summary>
    private bool CanExecuteFirmarCommand()
    {
        if (Firma == null) return false;
        return Firma.CanExecuteFirmar();
    }

    #endregion

    #region [ Firma ]

    /// <summary>
    /// Starts the transfer on the server with the goals account IBAN, both goal ids, the amount as
    /// a decimal and the user's full name. InputParameter, both goals and Importe are dereferenced
    /// without null checks, so a missing one throws to the caller.
    /// </summary>
    public async Task InicializarOperacion()
    {
        responseIniciar = await Mvx.IoCProvider.Resolve<IOperativasMetasManager>().IniciarTraspasoEntreMetas(
            new IniciarTraspasoEntreMetasRequest
            {
                IbanCuentaMetas = InputParameter.IbanCuentaMeta,
                IdMetaOrigen = InputParameter.MetaOrigen.Id,
                IdMetaDestino = InputParameter.MetaDestino.Id,
                Importe = Convert.ToDecimal(InputParameter.Importe.AmountValue),
                NombreUsuario = App.Usuario.NombreCompleto,
            }
        );

        // On an error flag the error screen is shown and Firma is left unset, so the sign command
        // cannot execute. The reply's Mensaje is tracked as the error.
        if (responseIniciar.Error)
        {
            await _navigationService.Navigate<TraspasoMetaErrorViewModel>();
            RegistrarFirmaErrorAdobe(responseIniciar.Mensaje);
        }
        else
        {
            // Only Error, Mensaje and UrlFirma go into the signing setup; IdOperacion stays in
            // responseIniciar for the finalize requests.
            OperacionFirmaIniciar firma = new OperacionFirmaIniciar()
            {
                Error = responseIniciar.Error,
                Mensaje = responseIniciar.Mensaje,
                UrlFirma = responseIniciar.UrlFirma
            };
            Firma = FirmaIdentidadViewModel.GetInstance(firma, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // Both commands are assigned before InicializarFirma. The signing and resend actions
            // then run the handlers in this class, which rely on responseIniciar and
            // InputParameter.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }
    }

    /// <summary>
    /// Finalizes a signature result with the stored operation id and routes by the returned
    /// EstadoFirma. Only Aceptada counts as success; any other state shows the error screen.
    /// Exceptions are handled here and not thrown back to ExecuteFirmarCommand.
    /// </summary>
    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            var manager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            var request = new FinalizarOperacionRequest()
            {
                ErrorCode = operacionFirmaFinalizar.ErrorCode,
                ErrorText = operacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion.ToString(),
                SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                Token = operacionFirmaFinalizar.FirmaToken,
            };

            var response = await manager.FinalizarTraspasoEntreMetas(request);

            if (response.EstadoFirma == EstadoFirmaTraspasoEntreMetas.Aceptada)
            {
                // Runs only on the Aceptada path, and before the navigation to the confirmation
                // screen.
                Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                // The InputParameter fields use ?., so a null InputParameter gives null fields.
                // IdOperacion, however, is turned into a Guid; a value the Guid constructor
                // rejects throws into the catch below.
                await _navigationService.Navigate<TraspasoMetaConfirmacionViewModel, TraspasoMetaConfirmacionViewModelArgs>(new TraspasoMetaConfirmacionViewModelArgs
                {
                    MetaOrigen = InputParameter?.MetaOrigen,
                    MetaDestino = InputParameter?.MetaDestino,

                    Importe = InputParameter?.Importe,
                    FechaOperacion = InputParameter?.FechaOperacion,

                    IdOperacion = new Guid(responseIniciar.IdOperacion),

                    Flat = InputParameter?.Flat
                });
                // Tracked only after the navigation call has completed.
                RegistrarFirmaOkAdobe();
            }
            else
            {
                // Reached for every EstadoFirma other than Aceptada; the reply's Mensaje becomes
                // the tracked error text.
                await _navigationService.Navigate<TraspasoMetaErrorViewModel>();
                RegistrarFirmaErrorAdobe(response.Mensaje);
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);

            RegistrarFirmaErrorAdobe(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    #endregion

    #region [ Comandos ]

    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    #region [ Visualizar clave ]

    // muestra/oculta la clave de firma
    public IMvxCommand VisualizarClaveFirmaCommand
    {
        get
        {
            // Created once. Each run flips ClaveFirmaVisible, and SetProperty raises the change
            // notification for the new value.
            visualizarClaveFirmaCommand
                = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
            return visualizarClaveFirmaCommand;
        }
    }

    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    // muestra/oculta la clave del SMS
    public IMvxCommand VisualizarClaveSMSCommand
    {
        get
        {
            // Created once. Each run flips ClaveSMSVisible, the same way as the signing-code
            // toggle.
            visualizarClaveSMSCommand
                = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
            return visualizarClaveSMSCommand;
        }
    }

    private void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    public bool ClaveFirmaVisible
    {
        get { return claveFirmaVisible; }
        set { SetProperty(ref claveFirmaVisible, value); }
    }

    public bool ClaveSMSVisible
    {
        get { return claveSMSVisible; }
        set { SetProperty(ref claveSMSVisible, value); }
    }

    #endregion [ Visualizar clave ]
    #region [ Comando Reenviar SMS ]

    public IMvxAsyncCommand ReenviarSMSCommand
    {
        get
        {
            // Its CanExecute always returns true, so unlike FirmarCommand it does not wait for
            // Firma. A run while Firma is null ends in the catch with HandleTalvotixError.
            _reenviarSMSCommand = _reenviarSMSCommand ?? new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), () => CanExecuteReenviarSMSCommand());
            return _reenviarSMSCommand;
        }
    }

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

    private bool CanExecuteReenviarSMSCommand()
    {
        return true;
    }


    #endregion [ Comando Reenviar SMS ]
    public override bool IsUseOfPrivateInformationForAnalytics => true;

    /// <summary>
    /// Start-of-signing state: subsection "6 firma", process step 6, status "en curso". When Flat
    /// or InputParameter is null, every field taken from Flat is passed as null.
    /// </summary>
    private void RegistrarInicioFirmaAdobe()
    {
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("mis finanzas",
                             "mis metas",
                             InputParameter?.Flat?.Subsection3,
                             "6 firma",
                             "",
                             "")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProcessStep("6")
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithProcessType("operativa cliente")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithProcessStatus("en curso")
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithEvent(6, InputParameter?.Flat?.TransactionId)
            .Build());
    }

    /// <summary>
    /// Success state: subsection "7 operacion ok", step 7, status "completado". It is only called
    /// after an Aceptada finalize.
    /// </summary>
    private void RegistrarFirmaOkAdobe()
    {
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("mis finanzas",
                             "mis metas",
                             InputParameter?.Flat?.Subsection3,
                             "7 operacion ok",
                             "",
                             "")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProcessStep("7")
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithProcessType("operativa cliente")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithProcessStatus("completado")
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithEvent(13, InputParameter?.Flat?.TransactionId)
            .Build());
    }

    /// <summary>
    /// Error state for exceptions. The page content type is "error:" followed by what GetErrorType
    /// returns. Unlike the start and success states, it sets no fourth subsection, process step,
    /// status or event.
    /// </summary>
    private void RegistrarFirmaErrorAdobe(Exception ex)
    {
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithPageContentType($"error:{AdobeAnalyticsService.DataLayerBuilder.GetErrorType(ex)}")
            .WithSubsections("mis finanzas",
                             "mis metas",
                             InputParameter?.Flat?.Subsection3,
                             "",
                             "",
                             "")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithProcessType("operativa cliente")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build());
    }

    /// <summary>
    /// Same error state for server replies, with the reply message appended as is. A null message
    /// gives just "error:".
    /// </summary>
    private void RegistrarFirmaErrorAdobe(string error)
    {
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithPageContentType("error:" + error)
            .WithSubsections("mis finanzas",
                             "mis metas",
                             InputParameter?.Flat?.Subsection3,
                             "",
                             "",
                             "")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithProcessType("operativa cliente")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build());
    }
    #endregion
}
