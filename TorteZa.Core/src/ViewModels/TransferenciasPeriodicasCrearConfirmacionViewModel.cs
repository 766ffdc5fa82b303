/*
 * Final confirmation step of the periodic transfer creation wizard. During Initialize it fetches
 * the receipt (justificante) for the order id in the input args and saves its bytes as a PDF
 * through IDocumentManager, publishing the saved path in Filepath. GuardarJustificanteCommand
 * fetches the receipt again and opens it as a PDF, or shows an alert with the rejection message.
 * VerResumenCommand forwards the wizard data to the summary screen. VolverAInicioCommand resets
 * navigation to the root, and both cancel and back navigation go through it.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class TransferenciasPeriodicasCrearConfirmacionViewModel
    : BaseReturnableWizardViewModel<TransferenciasPeriodicasCrearConfirmacionViewModelArgs>
{
    #region Private Attributes
    /// <summary>
    /// Backing field for Filepath; it stays null until a receipt with bytes has been saved.
    /// </summary>
    private string filepath;
    #endregion

    #region Constructor
    public TransferenciasPeriodicasCrearConfirmacionViewModel() : base()
    {
    }
    #endregion

    #region Lifecycle
    /// <summary>
    /// The base initialization runs first, so InputParameter and the localization helpers are ready
    /// before the receipt is requested.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            // The order id is passed even when it is null, because the null-conditional access
            // yields null when there are no input args.
            var result = await Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>()
                .ObtenerJustificantePeriodica(InputParameter?.IdOrden);

            var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

            // The file is saved only when both the response and its byte array are present.
            // Otherwise Filepath keeps its previous value.
            if (result is not null && result.Justificante is not null)
            {
                // The file name is the response's Nombre plus ".pdf". For example, a Nombre of
                // "Orden" gives "Orden.pdf".
                Filepath = await documentManager.SaveFileFromByteArray(result.Justificante, $"{result.Nombre}.pdf");
            }
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, true,
                LogTalvotixCategories.ClientOperation);
        }
        finally
        {
            // The finally block clears the busy flag on success and after error handling alike, so
            // the view never stays in the loading state.
            IsBusy = false;
        }
    }
    #endregion

    #region Properties
    protected override bool IsNonReturnableCheckpoint => true;

    public string Filepath
    {
        get => filepath;
        // MvvmCross SetProperty stores the value and raises PropertyChanged only when the value
        // actually differs.
        set => SetProperty(ref filepath, value);
    }
    #endregion

    #region Commands

    #region GuardarJustificanteCommand

    private IMvxAsyncCommand _guardarJustificanteCommand;

    public IMvxAsyncCommand GuardarJustificanteCommand
    {
        // The command is created lazily on first access and then cached, so every binding receives
        // the same instance.
        get =>
            _guardarJustificanteCommand ??=
            new MvxAsyncCommand(async () => { await ExecuteGuardarJustificanteCommand(); },
                CanExecuteGuardarJustificanteCommand);
    }

    /// <summary>
    /// The receipt is requested again instead of reusing Filepath. IsBusyDocumento is used here,
    /// separate from IsBusy, to signal document loading.
    /// </summary>
    private async Task ExecuteGuardarJustificanteCommand()
    {
        try
        {
            IsBusyDocumento = true;

            var result = await Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>()
                .ObtenerJustificantePeriodica(InputParameter?.IdOrden);

            if (result is not null && result.Justificante is not null)
            {
                // The opened file name adds the current date in ddMMyyyy form after an underscore.
                // The plain Nombre is passed as the third argument.
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(result.Justificante,
                    $"{result.Nombre}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", result.Nombre);
            }
            else
            {
                // The alert body is the response's RejectedMessage, with a shared localized error
                // title and an Ok button.
                await _navigationService.ShowAlertDialogAsync(result.RejectedMessage,
                    GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            }
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception,
                nombreOperacion: LogTalvotixCategories.ClientOperation);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    /// <summary>
    /// The command is always enabled.
    /// </summary>
    private bool CanExecuteGuardarJustificanteCommand()
    {
        return true;
    }

    #endregion

    #region VerResumenCommand

    private IMvxAsyncCommand _verResumenCommand;

    public IMvxAsyncCommand VerResumenCommand
    {
        get =>
            _verResumenCommand ??=
            new MvxAsyncCommand(async () => { await ExecuteVerResumenCommand(); }, CanExecuteVerResumenCommand);
    }

    private async Task ExecuteVerResumenCommand()
    {
        try
        {
            // The summary args are copied field by field from this step's input, so the summary
            // screen describes the same order and transaction.
            await _navigationService.Navigate<TransferenciasPeriodicasCrearResumenViewModel,
                TransferenciasPeriodicasCrearResumenViewModelArgs>
            (
                new TransferenciasPeriodicasCrearResumenViewModelArgs()
                {
                    IdOrden = InputParameter?.IdOrden,
                    Beneficiario = InputParameter?.Beneficiario,
                    Ordenante = InputParameter?.Ordenante,
                    CuentaCargo = InputParameter?.CuentaCargo,
                    CuentaDestino = InputParameter?.CuentaDestino,
                    Importe = InputParameter?.Importe,
                    ConceptoSelector = InputParameter?.ConceptoSelector,
                    FechaInicio = InputParameter?.FechaInicio,
                    FechaFin = InputParameter?.FechaFin,
                    Periodicidad = InputParameter.Periodicidad,
                    DuracionIndefinida = InputParameter.DuracionIndefinida,
                    NumeroRepeticiones = InputParameter?.NumeroRepeticiones,
                    ConceptoUsuario = InputParameter?.ConceptoUsuario,
                    TransactionId = InputParameter?.TransactionId,
                    ResultVoP = InputParameter?.ResultVoP,
                    IbanCuentaSeleccionada = InputParameter?.IbanCuentaSeleccionada
                });
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception,
                nombreOperacion: LogTalvotixCategories.ClientOperation);
        }
    }

    private bool CanExecuteVerResumenCommand()
    {
        return true;
    }

    #endregion

    #region VolverAInicioCommand

    private IMvxAsyncCommand _volverAInicioCommand;

    public IMvxAsyncCommand VolverAInicioCommand
    {
        get =>
            _volverAInicioCommand ??=
            new MvxAsyncCommand(async () => { await ExecuteVolverAInicioCommand(); },
                CanExecuteVolverAInicioCommand);
    }

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            // RootViewPresentationHint asks the presenter to return to the root of the navigation
            // stack, which ends the wizard.
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception,
                nombreOperacion: LogTalvotixCategories.ClientOperation);
        }
    }

    private bool CanExecuteVolverAInicioCommand()
    {
        return true;
    }

    #endregion

    #endregion

    /// <summary>
    /// La cancelacion vuelve directamente a la home, para dejar la historia del stack de navegación en el estado desde
    /// el que se lanzo el flujo
    /// </summary>
    public async override Task<bool> OnCancelRequested()
    {
        await VolverAInicioCommand.ExecuteAsync();
        return true;
    }

    /// <summary>
    /// Back navigation also goes to the root rather than to the previous wizard step.
    /// </summary>
    public async override Task OnBackNavigation()
    {
        await VolverAInicioCommand.ExecuteAsync();
    }

    public override bool UsarAspaParaCancelar => true;
}
