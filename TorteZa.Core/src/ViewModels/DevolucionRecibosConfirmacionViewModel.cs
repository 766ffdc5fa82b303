/*
 * Final step of a receipt return flow. Initialize fetches the return proof for the operation id in
 * the args, keeps its bytes and name, and saves it as a .pdf whose path is exposed through
 * Filepath. Commands open the PDF, navigate to the summary with the same receipt info, or close
 * the flow back to the root view. A cancel request is routed through the close command, so every
 * exit from this step leads to the root.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System.ComponentModel.DataAnnotations;

namespace TorteZa.Core.ViewModels;

public class DevolucionRecibosConfirmacionViewModelArgs : BaseViewModelArgs
{
    public DevolucionReciboInfoViewModel ReciboInfo { get; set; }
}

public class DevolucionRecibosConfirmacionViewModel : BaseReturnableWizardViewModel<DevolucionRecibosConfirmacionViewModelArgs>
{
    private string filepath;
    #region Private Commands
    private IMvxAsyncCommand _guardarJustificanteCommand;
    private IMvxAsyncCommand _verResumenCommand;
    private IMvxAsyncCommand _cerrarCommand;
    #endregion
    /// <summary>
    /// Marks this step as a non-returnable checkpoint for the wizard base. UsarAspaParaCancelar
    /// makes cancel go through OnCancelRequested below.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;
    /// <summary>
    /// Justificante and NombreDocumento are set only in Initialize; GuardarJustificanteCommand
    /// needs both to open the PDF.
    /// </summary>
    public byte[] Justificante { get; set; }
    public string NombreDocumento { get; set; }

    #region Constructors
    public DevolucionRecibosConfirmacionViewModel()
    {
    }

    #endregion

    #region Methods
    #region Override Methods
    public async override Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            var _recibosManager = Mvx.IoCProvider.Resolve<IRecibosManager>();
            var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

            // IdOperacion is parsed with new Guid(string). A null or malformed id throws, which
            // lands in the catch below and navigates back.
            GetJustificanteDevolucionReciboDomiciliacionResponse respuestaObtenerJustificante = await _recibosManager.DevolucionReciboObtenerJustificanteDomiciliaciones(new Guid(InputParameter?.ReciboInfo?.IdOperacion));

            if (respuestaObtenerJustificante is not null && respuestaObtenerJustificante.Justificante is not null)
            {
                Justificante = respuestaObtenerJustificante.Justificante;
                NombreDocumento = respuestaObtenerJustificante.NombreDocumento;
                // The file name is NombreDocumento plus ".pdf". Without proof bytes in the
                // response, Filepath stays null.
                Filepath = await _documentManager.SaveFileFromByteArray(Justificante, $"{NombreDocumento}" + ".pdf");
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, navigateBack: true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    #endregion

    #region Properties Methods
    public string Filepath
    {
        get => filepath;
        set => SetProperty(ref filepath, value);
    }
    #endregion
    #endregion

    #region Commands
    public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteGuardarJustificanteCommand();
        },
        () =>
        {
            return CanExecuteGuardarJustificanteCommand();
        }
    );
    /// <summary>
    /// Opens the PDF under a name with today's date appended, e.g. NombreDocumento "X" gives
    /// "X_ddMMyyyy.pdf". The outer try/finally resets IsBusyDocumento even after an error has been
    /// handled.
    /// </summary>
    private async Task ExecuteGuardarJustificanteCommand()
    {
        try
        {
            try
            {
                IsBusyDocumento = true;
                if (!string.IsNullOrEmpty(NombreDocumento) && Justificante != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>()
                        .OpenPdf(Justificante, $"{NombreDocumento}_"
                        + $"{DateTime.Now.ToString("ddMMyyyy")}.pdf", NombreDocumento);
                }
                else
                {
                    // Shown when Initialize obtained no document, instead of trying to open an
                    // empty one.
                    await _navigationService.ShowAlertDialogAsync(
                        GetLocalizedText("Error"), GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }
    private bool CanExecuteGuardarJustificanteCommand()
    {
        return true;
    }
    public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ??= new MvxAsyncCommand(async () =>
    {
        await ExecuteVerResumenCommand();
    },
        () =>
        {
            return CanExecuteVerResumenCommand();
        }
    );
    /// <summary>
    /// Passes Flat and ReciboInfo unchanged to the summary screen; errors are handled without
    /// navigating back.
    /// </summary>
    private async Task ExecuteVerResumenCommand()
    {
        try
        {
            var args = new DevolucionRecibosResumenViewModelArgs()
            {
                Flat = InputParameter?.Flat,
                ReciboInfo = InputParameter?.ReciboInfo,
            };

            await _navigationService.Navigate<DevolucionRecibosResumenViewModel, DevolucionRecibosResumenViewModelArgs>(args);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }
    private bool CanExecuteVerResumenCommand()
    {
        return true;
    }

    public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () =>
    {
        await ExecuteCerrarCommand();
    });
    /// <summary>
    /// Asks the presenter to return to the root view without animation, leaving the whole flow.
    /// </summary>
    private async Task ExecuteCerrarCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }
    #endregion
    /// <summary>
    /// Returns true after closing, reporting the cancel as handled.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        await CerrarCommand.ExecuteAsync();
        return true;
    }
}
