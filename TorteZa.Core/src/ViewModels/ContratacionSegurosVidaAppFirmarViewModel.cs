/*
 * Drives the signing step of a life-insurance contract. On initialization it asks the insurance
 * manager to start the signature for the operation id, builds a FirmaIdentidadViewModel from the
 * returned URL and gives it this screen's sign command. Running that command calls Firma.Firmar. A
 * result is sent back to the manager to finish the contract, and a FirmaIdentidadException becomes
 * a finish request that carries its error data. An accepted signature stores the effective date,
 * deletes private file data and opens the confirmation screen. A rejection or a start error shows
 * an alert and returns home.
 */
namespace TorteZa.Core.ViewModels;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public class ContratacionSegurosVidaAppFirmarViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppFirmarViewModelArgs>
{
    /// <summary>
    /// Child signing view model; it stays null when the start call reports an error, which keeps
    /// FirmarCommand disabled.
    /// </summary>
    private FirmaIdentidadViewModel _firma;
    private IMvxAsyncCommand _firmarCommand;
    private IMvxCommand visualizarClaveFirmaCommand;
    private IMvxCommand visualizarClaveSMSCommand;
    private bool claveFirmaVisible;
    private bool claveSMSVisible;
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public ContratacionSegurosVidaAppFirmarViewModel()
    {

    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText(nameof(Title));

            // A thrown start failure skips FirmaFlat and is tracked through ErrorFlat instead. A
            // start response with Error set returns normally, so FirmaFlat still runs after the
            // alert and the navigation home.
            await InicializarOperacion();

            FirmaFlat();
        }
        catch (Exception ex)
        {
            ErrorFlat(ex);

            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    #region Propiedades
    public FirmaIdentidadViewModel Firma
    {
        get => _firma;
        set => SetProperty(ref _firma, value);
    }

    /// <summary>
    /// Created once, lazily; InicializarOperacion hands this same instance to Firma, so the child's
    /// sign action runs ExecuteFirmarCommand here.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand => _firmarCommand ??=
        new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); }, () => { return CanExecuteFirmarCommand(); });
    #endregion
    #region Metodos

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;

            CargandoStr = GetLocalizedSharedText("CargandoLento");

            // A null result ends the command with nothing sent to the manager; only a non-null
            // result goes on to finish the contract.
            OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();

            if (operacionFirmaFinalizar is not null)
            {
                await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
        }
        catch (FirmaIdentidadException firmaEx)
        {
            _log.LogDebug($"Error firmando {firmaEx.Message}");

            // The exception's OperacionFirmaFinalizar holds the error code, text, second factor
            // and token, which are still reported to the manager to close the operation.
            ISegurosVidaManager _segurosVidaAppManager = Mvx.IoCProvider.Resolve<ISegurosVidaManager>();

            FinalizarOperacionRequest request = new()
            {
                ErrorCode = firmaEx.OperacionFirmaFinalizar.ErrorCode,
                ErrorText = firmaEx.OperacionFirmaFinalizar.ErrorText,
                OperacionId = InputParameter.IdOperacion.ToString(),
                SegundoFactor = firmaEx.OperacionFirmaFinalizar.SegundoFactor,
                Token = firmaEx.OperacionFirmaFinalizar.FirmaToken
            };

            // The finish call is passed as a delegate, so Firma decides when to run it; Title is
            // handed along with it. The finally block still runs after this return.
            await Firma.OnFinalizarFirmarError(() => _segurosVidaAppManager.FinalizarFirmaContratacion(request), Title);

            return;
        }
        catch (Exception ex)
        {
            ErrorFlat(ex);

            await HandleTalvotixError(ex, false);

            return;
        }
        finally
        {
            // Runs on every path, including the early returns, so the busy indicator and the
            // slow-loading text are cleared whether signing succeeds or fails.
            IsBusy = false;
            CargandoStr = string.Empty;
        }
    }

    private Boolean CanExecuteFirmarCommand()
    {
        // False until InicializarOperacion has built Firma; after that the child decides.
        return Firma != null && Firma.CanExecuteFirmar();
    }

    public async Task InicializarOperacion()
    {
        ISegurosVidaManager _segurosVidaAppManager = Mvx.IoCProvider.Resolve<ISegurosVidaManager>();

        IniciarContratacionRequest request = new()
        {
            IdOperacion = InputParameter.IdOperacion
        };

        IniciarContratacionResponse operacionFirmaIniciar = await _segurosVidaAppManager.IniciarFirmaContratacion(request);

        // On error the user sees the server message and is sent to HomeResumenViewModel, and Firma
        // is left unset.
        if (operacionFirmaIniciar.Error)
        {
            await _navigationService.ShowAlertDialogAsync(operacionFirmaIniciar.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));

            await _navigationService.Navigate<HomeResumenViewModel>();
            return;
        }

        // Copies only Error, Mensaje and UrlFirma from the contract response into the model that
        // FirmaIdentidadViewModel.GetInstance takes.
        OperacionFirmaIniciar nuevaOperacionFirmaIniciar = new()
        {
            Error = operacionFirmaIniciar.Error,
            Mensaje = operacionFirmaIniciar.Mensaje,
            UrlFirma = operacionFirmaIniciar.UrlFirma
        };

        Firma = FirmaIdentidadViewModel.GetInstance(nuevaOperacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
        Firma.FirmarCommand = FirmarCommand;

        await Firma.InicializarFirma();
    }

    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {

            ISegurosVidaManager _segurosVidaAppManager = Mvx.IoCProvider.Resolve<ISegurosVidaManager>();

            FinalizarOperacionRequest request = new()
            {
                ErrorCode = operacionFirmaFinalizar.ErrorCode,
                ErrorText = operacionFirmaFinalizar.ErrorText,
                OperacionId = InputParameter.IdOperacion.ToString(),
                SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                Token = operacionFirmaFinalizar.FirmaToken
            };

            // The token and second factor come from the successful signature; OperacionId is the
            // Guid converted to text.
            var respuesta = await _segurosVidaAppManager.FinalizarFirmaContratacion(request);

            // Only Aceptada counts as success; any other state shows RejectedMessage and navigates
            // home.
            if (respuesta.EstadoFirma == EstadoFirmaContratacionSeguroVida.Aceptada)
            {
                // Written into the shared item before that item goes into the confirmation
                // arguments, so the next screen receives the effective date.
                InputParameter.ContratacionSeguros.DatosSeguro.FechaEfecto = respuesta.FechaEfecto;

                Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                var args = new ContratacionSegurosVidaAppConfirmacionViewModelArgs()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    ContratacionSeguros = InputParameter.ContratacionSeguros,
                    CaseId = InputParameter?.CaseId,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<ContratacionSegurosVidaAppConfirmacionViewModel, ContratacionSegurosVidaAppConfirmacionViewModelArgs>(args);
                return;
            }

            await _navigationService.ShowAlertDialogAsync(respuesta.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));

            await _navigationService.Navigate<HomeResumenViewModel>();
        }
        catch (Exception ex)
        {
            ErrorFlat(ex);

            await HandleTalvotixError(ex, false);
        }
    }

    #endregion

    #region Comandos

    /// <summary>
    /// Each tap flips ClaveFirmaVisible. The field starts false, so the first tap makes it true and
    /// the second makes it false again.
    /// </summary>
    public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    /// <summary>
    /// Same toggle as VisualizarClaveFirmaCommand, applied to ClaveSMSVisible.
    /// </summary>
    public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);

    private void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    public bool ClaveFirmaVisible
    {
        get => claveFirmaVisible;
        set
        {
            SetProperty(ref claveFirmaVisible, value);
        }
    }

    public bool ClaveSMSVisible
    {
        get => claveSMSVisible;
        set
        {
            SetProperty(ref claveSMSVisible, value);
        }
    }

    #endregion

    #region Flat

    /// <summary>
    /// Returns null; this screen sends its tracking explicitly through TrackState in FirmaFlat and
    /// ErrorFlat.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    #region Firma

    /// <summary>
    /// Tracks step 5 of the contracting process as in progress. The Flat values are read with
    /// null-conditional access, so a missing Flat sends nulls for the quantity, the transaction id,
    /// the origin and the event's id.
    /// </summary>
    private void FirmaFlat()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("seguros", "contratacion seguro Renrara Personal", "5 firma", "", "", "")
            .WithProductName("seguro Renrara Personal")
            .WithProductType("seguros")
            .WithProcessStep("5")
            .WithProcessType("contratacion")
            .WithProcessName("contratacion seguro Renrara Personal")
            .WithProcessStatus("en curso")
            .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(5, InputParameter?.Flat?.TransactionId)
            .Build());
    }

    #endregion

    #region Error
    /// <summary>
    /// Tracks an error page. Its content type is "error:" plus the exception type from
    /// DataLayerBuilder, and the error message goes in the fourth subsection; no process step or
    /// event is set.
    /// </summary>
    private void ErrorFlat(Exception ex)
    {
        TrackState(new DataLayerBuilder()
            .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
            .WithSubsections("seguros", "contratacion seguro Renrara Personal", "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
            .WithProductName("seguro Renrara Personal")
            .WithProductType("seguros")
            .WithProcessType("contratacion")
            .WithProcessName("contratacion seguro Renrara Personal")
            .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build());
    }
    #endregion
    #endregion
}
