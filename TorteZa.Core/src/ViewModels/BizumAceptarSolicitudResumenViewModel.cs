/*
 * Shows a read-only summary of the movement passed in the arguments. Initialize copies the
 * movement's fields once into bindable display properties, and afterwards the screen only
 * navigates. The button, back navigation and cancel all return to the root view.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Globalization;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels;

public class BizumAceptarSolicitudResumenViewModelArgs : BaseViewModelArgs
{
    public BizumMovimientoViewModel Movimiento { get; set; }
}

public class BizumAceptarSolicitudResumenViewModel : BaseReturnableWizardViewModel<BizumAceptarSolicitudResumenViewModelArgs>
{
    private string _CuentaOrigen;
    private string _nombreDestinatario;
    private string _telefonoDestinatario;
    private AmountViewModel _importe;
    private string _Concepto;
    private string _Mensaje;
    private byte[] _Foto;
    private string _fecha;
    private IMvxAsyncCommand _irAInicioCommand;

    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    public BizumAceptarSolicitudResumenViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // Null or empty source fields become string.Empty. The account number is trimmed
            // before StringToShortOfuscadoCuentaConverter.OfuscarNumero masks it.
            CuentaOrigen = string.IsNullOrEmpty(InputParameter.Movimiento.Cuenta) ? string.Empty : StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter.Movimiento.Cuenta.Trim());
            NombreDestinatario = string.IsNullOrEmpty(InputParameter.Movimiento.AliasBeneficiario) ? string.Empty : InputParameter.Movimiento.AliasBeneficiario;
            TelefonoDestinatario = string.IsNullOrEmpty(InputParameter.Movimiento.TelefonoBeneficiario) ? string.Empty : InputParameter.Movimiento.TelefonoBeneficiario;
            // The amount is displayed as positive, e.g. -30 becomes 30 in the same currency.
            Importe = new AmountViewModel(Math.Abs(InputParameter.Movimiento.Amount.Amount.Value), InputParameter.Movimiento.Amount.Currency);
            Concepto = string.IsNullOrEmpty(InputParameter.Movimiento.Concepto) ? string.Empty : InputParameter.Movimiento.Concepto;
            Mensaje = string.IsNullOrEmpty(InputParameter.Movimiento.Mensaje) ? string.Empty : InputParameter.Movimiento.Mensaje;
            Foto = InputParameter.Movimiento.Foto != null ? InputParameter.Movimiento.Foto : null;
            // Formats the date as two-digit day, two-digit month and four-digit year separated by
            // slashes; when no operation date is available, the current date is used instead.
            Fecha = InputParameter?.Movimiento?.FechaOperacion is not null ? InputParameter?.Movimiento?.FechaOperacion.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture) : DateTime.Now.ToString("dd/MM/yyyy", CultureInfo.CurrentCulture);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true, "Client Operation");
        }
        finally
        {
            IsBusy = false;
        }
    }

    public string CuentaOrigen
    {
        get => _CuentaOrigen;
        set => SetProperty(ref _CuentaOrigen, value);
    }

    public string NombreDestinatario
    {
        get => _nombreDestinatario;
        set => SetProperty(ref _nombreDestinatario, value);
    }

    public string TelefonoDestinatario
    {
        get => _telefonoDestinatario;
        set => SetProperty(ref _telefonoDestinatario, value);
    }

    public AmountViewModel Importe
    {
        get => _importe;
        private set => SetProperty(ref _importe, value);
    }

    public string Concepto
    {
        get => _Concepto;
        set => SetProperty(ref _Concepto, value);
    }

    public string Mensaje
    {
        get => _Mensaje;
        set => SetProperty(ref _Mensaje, value);
    }

    public byte[] Foto
    {
        get => _Foto;
        set => SetProperty(ref _Foto, value);
    }

    public string Fecha
    {
        get => _fecha;
        set => SetProperty(ref _fecha, value);
    }

    public IMvxAsyncCommand IrAInicioCommand
    {
        get
        {
            _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteIrAInicioCommand();
                }, () => CanExecuteIrAInicioCommand());
            return _irAInicioCommand;
        }
    }

    /// <summary>
    /// Goes to the root view; a navigation failure goes to HandleTalvotixError.
    /// </summary>
    private async Task ExecuteIrAInicioCommand()
    {

        try
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    bool CanExecuteIrAInicioCommand()
    {
        return true;
    }

    /// <summary>
    /// Cancelling shows no confirmation prompt and goes straight to the root view.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        return await _navigationService.ChangePresentation(new RootViewPresentationHint());
    }

    /// <summary>
    /// Back navigation runs the same command as the button, so it also returns to the root view.
    /// </summary>
    public override Task OnBackNavigation()
    {
        return IrAInicioCommand.ExecuteAsync();
    }

}
