/*
 * Shows the outcome of deleting a savings goal and offers the follow-up actions. Initialize copies
 * the error flag from the input arguments and picks a title and description for a finished goal,
 * an unfinished goal or a failure. It sends an analytics state only on success. The HasError
 * setter re-evaluates two mutually exclusive commands: the summary command is enabled only without
 * an error, and the return command only with one. Back, return and close all navigate to the
 * finances screen with the goals tab selected, and the download command fetches the receipt for
 * the operation id and opens it as a PDF.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class EliminarMetaConfirmacionViewModel : BaseWizardViewModel<EliminarMetaConfirmacionViewModelArgs>
{
    /// <summary>
    /// The bottom toolbar stays hidden while this confirmation is shown.
    /// </summary>
    public override bool OcultarToolbarInferior { get { return true; } }

    /// <summary>
    /// Back navigation goes to the finances screen with the goals tab preselected, and any
    /// navigation failure goes to the shared error handler.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        try
        {
            MisFinanzasViewModelArgs viewModelArgs =
            new MisFinanzasViewModelArgs
            {
                TabMetaSeleccionado = true
            };
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(viewModelArgs, null, default(CancellationToken));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
    }

    #region Constructor

    public EliminarMetaConfirmacionViewModel()
    {

    }

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // InputParameter is read here without a null check, so a missing argument object
            // throws into the catch block, and finally still clears IsBusy. Setting HasError also
            // refreshes both paired commands.
            HasError = InputParameter.HasError;

            if (!HasError)
            {
                // This is a lifted nullable comparison, so if either amount is missing the result
                // is false and the ordinary texts are used. For example, 500 saved against a
                // target of 500 counts as finished, while 499 does not.
                if (InputParameter?.Meta?.ImporteAhorro?.AmountValue >= InputParameter?.Meta?.Importe?.AmountValue)
                {
                    Titulo = GetLocalizedText("TituloFinalizada");
                    // The localized format string gets the goal name as its first placeholder.
                    Descripcion = string.Format(GetLocalizedText("DescripcionFinalizada"), InputParameter?.Meta?.Nombre);
                }
                else
                {
                    Titulo = GetLocalizedText("Titulo");
                    Descripcion = GetLocalizedText("Descripcion");
                }

                // Tracking runs only on the success path, never after an error.
                ConfirmacionEliminarMetaAdobe();
            }
            else
            {
                Titulo = GetLocalizedText("TituloError");
                Descripcion = GetLocalizedText("DescripcionError");
            }
        }
        catch (Exception ex)
        {
            // Unlike the command handlers, this call passes true as the second argument.
            await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    #endregion Constructor

    #region Properties

    private IMvxAsyncCommand _verResumenCommand;
    /// <summary>
    /// The command is created lazily on first access. The HasError setter reads this property, so
    /// the first HasError assignment creates it. The false argument disallows concurrent
    /// executions.
    /// </summary>
    public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => { await ExecuteVerResumenCommand(); }, () => { return CanExecuteVerResumenCommand(); }, false));

    private IMvxAsyncCommand _volverCommand;
    public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => { await ExecuteVolverCommand(); }, () => { return CanExecuteVolverCommand(); }, false));

    private IMvxAsyncCommand _cerrarCommand;
    /// <summary>
    /// Close has no can-execute check, so it is available whether or not the deletion failed.
    /// </summary>
    public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => { await ExecuteCerrarCommand(); }));

    private IMvxAsyncCommand descargarAnexoCommand;
    public IMvxAsyncCommand DescargarAnexoCommand => descargarAnexoCommand ?? (descargarAnexoCommand = new MvxAsyncCommand(async () => { await ExecuteDescargarAnexoCommand(); }));

    private async Task ExecuteVerResumenCommand()
    {
        try
        {
            // The goal, the operation id and the analytics data are passed on to the summary
            // screen.
            EliminarMetaResumenViewModelArgs viewModelArgs =
            new EliminarMetaResumenViewModelArgs
            {
                Meta = InputParameter.Meta,
                IdOperacion = InputParameter.IdOperacion,
                Flat = InputParameter?.Flat
            };

            await _navigationService.Navigate<EliminarMetaResumenViewModel, EliminarMetaResumenViewModelArgs>(viewModelArgs, null, default(CancellationToken));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
    }

    /// <summary>
    /// Enabled only when the deletion succeeded.
    /// </summary>
    private bool CanExecuteVerResumenCommand()
    {
        return !HasError;
    }

    private async Task ExecuteVolverCommand()
    {
        try
        {
            MisFinanzasViewModelArgs viewModelArgs =
            new MisFinanzasViewModelArgs
            {
                TabMetaSeleccionado = true
            };
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(viewModelArgs, null, default(CancellationToken));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
    }

    /// <summary>
    /// Enabled only when the deletion failed, which is the opposite of CanExecuteVerResumenCommand.
    /// </summary>
    private bool CanExecuteVolverCommand()
    {
        return HasError;
    }

    /// <summary>
    /// Same destination as VolverCommand, but with no can-execute condition.
    /// </summary>
    private async Task ExecuteCerrarCommand()
    {
        try
        {
            MisFinanzasViewModelArgs viewModelArgs =
            new MisFinanzasViewModelArgs
            {
                TabMetaSeleccionado = true
            };
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(viewModelArgs, null, default(CancellationToken));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
    }

    private async Task ExecuteDescargarAnexoCommand()
    {
        try
        {
            // IsBusyDocumento is separate from IsBusy, and finally clears it whatever the outcome.
            IsBusyDocumento = true;

            var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            // new Guid throws for a null or non-GUID IdOperacion, and that exception is handled in
            // the catch block.
            GetJustificanteEliminarMetaResponse resultado = await _operativasMetasManager.GetJustificanteEliminarMeta(new Guid(InputParameter.IdOperacion));

            IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

            // The file name is the document name, an underscore, the current local date as
            // ddMMyyyy and then .pdf. For example, a name X gives X_ followed by eight digits and
            // .pdf.
            await documentManager.OpenPdf(resultado.Justificante, resultado.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Anexo"));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    private bool hasError;
    public bool HasError
    {
        get { return hasError; }
        set
        {
            SetProperty(ref hasError, value);
            // Both commands are raised after every assignment so that the mutually exclusive
            // buttons update together.
            VerResumenCommand.RaiseCanExecuteChanged();
            VolverCommand.RaiseCanExecuteChanged();
        }
    }

    private string titulo;
    public string Titulo
    {
        get { return titulo; }
        set
        {
            SetProperty(ref titulo, value);
        }
    }

    private string descripcion;
    public string Descripcion
    {
        get { return descripcion; }
        set
        {
            SetProperty(ref descripcion, value);
        }
    }

    #endregion Properties

    public override Dictionary<string, string> GenerarDataLayer()
    {
        // No data is returned here. The success tracking for this screen is built in
        // ConfirmacionEliminarMetaAdobe instead.
        return null;
    }

    private void ConfirmacionEliminarMetaAdobe()
    {
        // Step 4 with status completado marks the end of the delete-goal flow. The Flat values are
        // passed through as null when no analytics data came with the arguments, and the built
        // result is handed to TrackState.
        DataLayerBuilder dataLayer = new DataLayerBuilder()
                    .WithSubsections("mis finanzas", "mis metas", "eliminar meta", "4 operacion ok", "", "")
                    .WithProductName(InputParameter?.Flat?.ProductName)
                    .WithProductType("cuentas")
                    .WithProductCode(InputParameter?.Flat?.ProductCode)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessStep("4")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("eliminar meta")
                    .WithProcessStatus("completado")
                    .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(13, InputParameter?.Flat?.TransactionId);

        TrackState(dataLayer.Build());
    }
}
