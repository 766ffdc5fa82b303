/*
 * Detail step that shows the selected agenda account before the signing step. It fills holder,
 * alias, account number and a warning text, which is built from a localized template and the
 * account's maximum trusted amount. Its main command passes the same CuentaAgenda on to
 * AgendaCuentasDesmarcarConfianzaFirmaViewModel, which performs the server operation. Cancelling
 * or going back closes this screen through the navigation service.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Carries the account chosen in the agenda; Initialize and the forward command both read Cuenta
/// from it.
/// </summary>
public class AgendaCuentasDesmarcarConfianzaDetalleViewModelArgs : BaseViewModelArgs
{
    public CuentaAgenda Cuenta { get; set; }
}

public class AgendaCuentasDesmarcarConfianzaDetalleViewModel :
    BaseReturnableWizardViewModel<AgendaCuentasDesmarcarConfianzaDetalleViewModelArgs>
{
    #region Propertys

    private string _titular;
    private string _alias;
    private string _Iban;
    private string _aviso;

    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => false;
    public override bool UsarSoloFlechaAtras => true;

    #endregion

    #region Constructor

    public AgendaCuentasDesmarcarConfianzaDetalleViewModel()
    {
    }

    #endregion

    #region Initialize

    public override async Task Initialize()
    { 
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Titular = InputParameter?.Cuenta.NombreBeneficiario;
                Alias = InputParameter?.Cuenta.AliasStr;
                Iban = InputParameter?.Cuenta.NumeroCuenta;
                // N0 formats with group separators and no decimals in the current culture, so 2500
                // gives 2,500 under an English culture. If InputParameter is null, the whole chain
                // yields null and string.Format inserts an empty string for the placeholder.
                Aviso = string.Format(GetLocalizedText("Aviso"), InputParameter?.Cuenta.ImporteMaximoCuentaConfianza.ToString("N0"));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
    }

    #endregion

    #region Propertis

    public string Titular { get => _titular; set => SetProperty(ref _titular, value); }
    public string Alias { get => _alias; set => SetProperty(ref _alias, value); }
    public string Iban { get => _Iban; set => SetProperty(ref _Iban, value); }
    public string Aviso { get => _aviso; set => SetProperty(ref _aviso, value); }

    #endregion

    #region Commands

    #region DesmarcarCuentaConfianza

    private IMvxAsyncCommand _DesmarcarCuentaConfianzaCommand;

    public IMvxAsyncCommand DesmarcarCuentaConfianzaCommand
    {
        get
        {
            _DesmarcarCuentaConfianzaCommand =
                _DesmarcarCuentaConfianzaCommand ?? new MvxAsyncCommand(async () => await ExecuteDesmarcarCuentaConfianzaCommand(), CanExecuteDesmarcarCuentaConfianzaCommand);
            return _DesmarcarCuentaConfianzaCommand;
        }
    }

    private async Task ExecuteDesmarcarCuentaConfianzaCommand()
    {
        try
        {
            // Only the account is forwarded; the signature screen builds its server request from
            // this object's fields.
            var desmarcarCuentaConfianzaVMA = new AgendaCuentasDesmarcarConfianzaFirmaViewModelArgs() { Cuenta = InputParameter.Cuenta };
            await _navigationService.Navigate<AgendaCuentasDesmarcarConfianzaFirmaViewModel, AgendaCuentasDesmarcarConfianzaFirmaViewModelArgs>(desmarcarCuentaConfianzaVMA);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteDesmarcarCuentaConfianzaCommand()
    {
        return true;
    }

    #endregion

    #region Cancelar 
    private IMvxAsyncCommand _cancelarCommand;

    public IMvxAsyncCommand CancelarCommand
    {
        get
        {
            _cancelarCommand = _cancelarCommand ?? new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), CanExecuteCancelarCommand);
            return _cancelarCommand;
        }
    }

    private async Task ExecuteCancelarCommand()
    {
        try
        {
            // Closes only this view model, rather than issuing a presentation hint as the later
            // steps do.
            await _navigationService.Close(this);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteCancelarCommand()
    {
        return true;
    }


    /// <summary>
    /// Back navigation goes through the same cancel command, so both paths close the screen.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await CancelarCommand.ExecuteAsync();
    }

    #endregion

    #endregion
}
