/*
 * Summary step of the cash deposit wizard, run before signing. Initialize sends the step-2
 * analytics state, then reads the shared deposit form from the navigation argument to fill the
 * bound texts. ContinuarCommand hands the same form and Flat on to the signature step. Cancelling
 * asks for confirmation before closing the whole wizard.
 */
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
/// Carries the deposit form that each wizard step passes on to the next.
/// </summary>
public class CorreosCashIngresarEfectivoDetalleViewModelArgs : BaseViewModelArgs
{
    public CorreosCashFormularioIngreso Formulario { get; set; }
}

/// <summary>
/// Summary step of the cash deposit: shows the source account, holder, fee and how many monthly
/// operations are used and left before signing.
/// </summary>
public class CorreosCashIngresarEfectivoDetalleViewModel : BaseReturnableWizardViewModel<CorreosCashIngresarEfectivoDetalleViewModelArgs>
{
    string _nombreCuentaorigen;
    string _numeroCuentaOrigen;
    string _Titular;
    string _Comision;
    string _FechaOperacion;
    string _antesDeConfimar;


    #region Contructor

    /// <summary>
    /// Unlike the confirmation step, this step is not a non-returnable checkpoint.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;
    public CorreosCashIngresarEfectivoDetalleViewModel()
    {

    }

    #endregion

    #region Overrided Methods

    public async override Task Initialize()
    {
        // The base initialization runs outside the try, so its exceptions are not routed through
        // HandleTalvotixError here.
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText(nameof(Title));

            // The in-progress analytics state is sent before the form is read, so it is recorded
            // even if a later line throws.
            RegistrarResumenIngresarEfectivoFlat();
            NombreCuentaorigen = InputParameter?.Formulario?.AliasCuenta;
            NumeroCuentaOrigen = InputParameter?.Formulario?.Cuenta;
            var comision = InputParameter?.Formulario?.IniciarIngresoResponse?.Comision;
            // A missing fee is formatted as 0 €; a fee of 1.5 is formatted as 1.5 € inside the
            // localized "ComisionAplicada" text.
            Comision = string.Format(GetLocalizedText("ComisionAplicada"), new AmountViewModel(comision.HasValue ? Convert.ToDouble(comision) : 0, "€"));
            // The holder is the logged-in user's full name, not a value from the form.
            Titular = App.Usuario.NombreCompleto;
            // The month abbreviation depends on the current culture; dots are removed, e.g.
            // "05/mar./2024" becomes "05/mar/2024".
            FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy")
                                    .Replace(".", "");
            // A missing monthly count is taken as 0 operations used.
            var numeroOperaciones = InputParameter?.Formulario?.IniciarIngresoResponse?.NumeroOperacionesMensuales ?? 0;
            // The remaining count is limit minus used, and is negative if the count is over the
            // limit; a missing limit counts as 0.
            var restoOperaciones = (int)(InputParameter?.Formulario?.IniciarIngresoResponse?.LimiteOperacionesMensuales ?? 0) - numeroOperaciones;
            // Counts up to 10 are looked up as localized words: 3 used reads key "3Cardinal". The
            // remaining count is looked up by its bare number, e.g. key "2", and also for any
            // negative value, since those are below 10. Counts above 10 are printed as digits.
            // "Queda" is chosen only when exactly 1 remains, e.g. limit 5 and used 4; otherwise
            // "Quedan".
            AntesDeConfimarInfo = string.Format(GetLocalizedText("AntesDeConfirmarInfo"),
                                                numeroOperaciones <= 10 ? GetLocalizedText($"{numeroOperaciones}Cardinal") : numeroOperaciones.ToString(),
                                                restoOperaciones == 1 ? GetLocalizedText("Queda") : GetLocalizedText("Quedan"),
                                                restoOperaciones <= 10 ? GetLocalizedText($"{restoOperaciones}") : restoOperaciones.ToString());
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            // IsBusy is cleared in finally, so the busy indicator also stops after an error.
            IsBusy = false;
        }
    }

    public string NombreCuentaorigen
    {
        get => _nombreCuentaorigen;
        set
        {
            SetProperty(ref _nombreCuentaorigen, value);
        }
    }
    public string NumeroCuentaOrigen
    {
        get => _numeroCuentaOrigen;
        set
        {
            SetProperty(ref _numeroCuentaOrigen, value);
        }
    }

    public string Titular
    {
        get => _Titular;
        set
        {
            SetProperty(ref _Titular, value);
        }
    }

    public string Comision
    {
        get => _Comision;
        set
        {
            SetProperty(ref _Comision, value);
        }
    }
    public string FechaOperacion
    {
        get => _FechaOperacion;
        set
        {
            SetProperty(ref _FechaOperacion, value);
        }
    }

    public string AntesDeConfimarInfo
    {
        get => _antesDeConfimar;
        set
        {
            SetProperty(ref _antesDeConfimar, value);
        }
    }

    #endregion

    #region Comandos

    IMvxAsyncCommand _continuarCommand;
    public IMvxAsyncCommand ContinuarCommand =>
        _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
            async () => { await ExecuteContinuarCommand(); },
            () => { return CanExecuteContinuarCommand(); }));

    async Task ExecuteContinuarCommand()
    {
        try
        {
            // The form and Flat are passed on unchanged, so the signature step sees the same fee
            // and monthly counts shown here.
            var args = new CorreosCashIngresarEfectivoFirmaViewModelArgs()
            {
                Formulario = InputParameter?.Formulario,
                Flat = InputParameter?.Flat
            };
            await _navigationService.Navigate<CorreosCashIngresarEfectivoFirmaViewModel, CorreosCashIngresarEfectivoFirmaViewModelArgs>(args);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    /// <summary>
    /// Continuing is always enabled; no field on this screen gates it.
    /// </summary>
    bool CanExecuteContinuarCommand()
    {
        return true;
    }
    #endregion

    #region Tracking
    public override Dictionary<string, string> GenerarDataLayer()
    {

        // No page data layer is returned, because tracking is sent explicitly from Initialize.
        return null;
    }

    private void RegistrarResumenIngresarEfectivoFlat()
    {

        // This step reports process step 2 with status in progress; the confirmation step later
        // reports step 3 as completed.
        TrackState(
        new DataLayerBuilder()
        .WithSubsections("cuentas", "correos cash", "2 resumen", string.Empty, string.Empty, string.Empty)
        .WithProductType("cuentas")
        .WithProcessStep("2")
        .WithProcessType("operativa cliente")
        .WithProcessName("ingreso efectivo")
        .WithProductName(InputParameter?.Flat?.ProductName)
        .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
        .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
        .WithTransactionID(InputParameter?.Flat?.TransactionId)
        .Build());
    }

    #endregion

    /// <summary>
    /// The wizard closes only if the user confirms; the dialog is awaited first and the close is
    /// skipped if the user declines.
    /// </summary>
    public async override Task<bool> OnCancelRequested()
    {
        // The && returns false when the user declines, and also when the presentation change
        // itself returns false.
        return await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir").ToUpper(), GetLocalizedSharedText("Cancelar").ToUpper()) && await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
    }
}
