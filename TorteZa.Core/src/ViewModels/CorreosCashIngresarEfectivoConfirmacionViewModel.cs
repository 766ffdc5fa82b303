/*
 * Shows the confirmation after a CorreosCash cash deposit. Initialize tracks the completed step,
 * then fills the locator text, barcode bytes and commission message from the form passed in the
 * args. Each property setter re-raises CanExecute on the command that depends on it: download
 * needs barcode bytes and share needs a locator. The remaining commands navigate to more info, to
 * the CorreosCash start screen, or back to the root.
 */
using Microsoft.Maui.ApplicationModel.DataTransfer;

using MvvmCross;
using MvvmCross.Commands;

using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Carries the form filled in the earlier steps; Initialize reads its locator, barcode bytes and
/// IniciarIngresoResponse.Comision.
/// </summary>
public class CorreosCashIngresarEfectivoConfirmacionViewModelArgs : BaseViewModelArgs
{
    public CorreosCashFormularioIngreso Formulario { get; set; }
}

public class CorreosCashIngresarEfectivoConfirmacionViewModel : BaseReturnableWizardViewModel<CorreosCashIngresarEfectivoConfirmacionViewModelArgs>
{

    #region Propiedades

    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;
    string _localizador;
    byte[] _codigoBarras;
    string _mensaje;

    #region Constructor
    public CorreosCashIngresarEfectivoConfirmacionViewModel()
    {

    }

    #endregion

    #region Overrided Methods
    public async override Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText(nameof(Title));

            // Tracking runs before the fields are filled, so it is sent even if formatting below
            // throws.
            RegistrarConfirmacionIngresarEfectivoFlat();

            // The localized text is used as a format string with the raw locator as its argument;
            // a missing form passes null, which string.Format renders as empty.
            Localizador = string.Format(GetLocalizedText(nameof(Localizador)), InputParameter?.Formulario?.Localizador);
            CodigoBarras = InputParameter?.Formulario?.CodigoBarras;
            var comision = InputParameter?.Formulario?.IniciarIngresoResponse?.Comision;
            // A missing commission falls back to 0 €; the AmountViewModel is passed as a format
            // argument, so its ToString() supplies the text.
            Mensaje = string.Format(GetLocalizedText("Mensaje"), new AmountViewModel(comision.HasValue ? Convert.ToDouble(comision) : 0, "€"));

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public string Localizador
    {
        get => _localizador;
        set
        {
            SetProperty(ref _localizador, value);
            // CanExecuteCompartirCommand reads Localizador, so the share button is refreshed here.
            CompartirCommand.RaiseCanExecuteChanged();
        }
    }

    public byte[] CodigoBarras
    {
        get => _codigoBarras;
        set
        {
            SetProperty(ref _codigoBarras, value);
            // CanExecuteDescargarCommand reads CodigoBarras, so the download button is refreshed
            // here.
            DescargarCommand.RaiseCanExecuteChanged();
        }
    }

    public string Mensaje
    {
        get => _mensaje;
        set
        {
            SetProperty(ref _mensaje, value);

        }
    }
    #endregion

    #region Comandos
    IMvxAsyncCommand _descargarCommand;
    public IMvxAsyncCommand DescargarCommand =>
        _descargarCommand ?? (_descargarCommand = new MvxAsyncCommand(ExecuteDescargarCommand, CanExecuteDescargarCommand));

    async Task ExecuteDescargarCommand()
    {
        try
        {
            // Uses IsBusyDocumento rather than IsBusy, so document work has its own busy flag.
            IsBusyDocumento = true;
            // Localizador holds the formatted text from Initialize, not the raw locator, so that
            // whole text becomes the file name; the opened copy also gets a ddMMyyyy date prefix.
            string fileName = !string.IsNullOrEmpty(Localizador) ? $"{Localizador}.pdf" : "LocalizadorIngreso.pdf";
            await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(CodigoBarras, $"{DateTime.Now.ToString("ddMMyyyy")}_{fileName}", fileName);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    /// <summary>
    /// Enabled only when there is at least one barcode byte; null or empty arrays disable it.
    /// </summary>
    bool CanExecuteDescargarCommand()
    {
        return CodigoBarras != null && CodigoBarras.Length > 0;
    }

    IMvxAsyncCommand _compartirCommand;
    public IMvxAsyncCommand CompartirCommand =>
        _compartirCommand ?? (_compartirCommand = new MvxAsyncCommand(ExecuteCompartirCommand, CanExecuteCompartirCommand));

    async Task ExecuteCompartirCommand()
    {
        try
        {
            // Sharing writes the barcode bytes to a file first and shares that file; the file
            // name is the share title.
            string filename = !string.IsNullOrEmpty(Localizador) ? $"{Localizador}.pdf" : "LocalizadorIngreso.pdf";
            // The bytes are saved to a file first; the returned path is what gets shared.
            var url = await Mvx.IoCProvider.Resolve<IDocumentManager>().SaveFileFromByteArray(CodigoBarras, filename);

            await Share.RequestAsync(new ShareMultipleFilesRequest
            {
                Title = filename,
                Files = { new ShareFile(url) }
            });
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    /// <summary>
    /// Enabled whenever the formatted locator text is non-empty.
    /// </summary>
    bool CanExecuteCompartirCommand()
    {
        return !string.IsNullOrEmpty(Localizador);
    }

    IMvxAsyncCommand _masInfoCommand;
    /// <summary>
    /// No can-execute predicate is given, so this command is always enabled.
    /// </summary>
    public IMvxAsyncCommand MasInfoCommand =>
        _masInfoCommand ?? (_masInfoCommand = new MvxAsyncCommand(ExecuteMasInfoCommand));

    async Task ExecuteMasInfoCommand()
    {
        try
        {
            await _navigationService.Navigate<CorreosCashIngresarEfectivoMasInfoViewModel>();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }


    IMvxAsyncCommand _volverACorreosCashCommand;

    public IMvxAsyncCommand VolverACorreosCashCommand =>
         _volverACorreosCashCommand ?? (_volverACorreosCashCommand = new MvxAsyncCommand(ExecuteVolverACorreosCashCommand));
    async Task ExecuteVolverACorreosCashCommand()
    {
        try
        {
            await _navigationService.Navigate<CorreosCashWelcomeViewModel>();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    IMvxAsyncCommand _volverAInicioCommand;
    /// <summary>
    /// The lambdas only forward to the methods below; the command is always enabled.
    /// </summary>
    public IMvxAsyncCommand VolverAInicioCommand =>
        _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
            async () => { await ExecuteVolverAInicioCommand(); },
            () => { return CanExecuteVolverAInicioCommand(); }));
    async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }
    bool CanExecuteVolverAInicioCommand()
    {
        return true;
    }

    #endregion

    #region Tracking
    /// <summary>
    /// Returns null; this screen's analytics are sent from Initialize through TrackState instead.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {

        return null;
    }

    private void RegistrarConfirmacionIngresarEfectivoFlat()
    {

        // Tracks step 3 of the deposit process as completed, taking product name, origin and
        // transaction id from the input Flat, each null if it is missing.
        TrackState(
        new DataLayerBuilder()
        .WithSubsections("cuentas", "correos cash", "3 operacion ok ", string.Empty, string.Empty, string.Empty)
        .WithProductType("cuentas")
        .WithProcessStep("3")
        .WithProcessType("operativa cliente")
        .WithProcessName("ingreso efectivo")
        .WithProductName(InputParameter?.Flat?.ProductName)
        .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
        .WithTransactionID(InputParameter?.Flat?.TransactionId)
        .Build());
    }
    #endregion

}

#endregion
