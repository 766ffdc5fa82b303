/*
 * Shows the details of a received payment request before the user confirms it. Initialize copies
 * fields from the incoming movement into bindable properties, passing the account through a
 * converter, replacing null or empty texts with empty strings, taking the absolute amount and
 * formatting the operation date. The confirm command forwards the same movement object to the
 * signature screen. Loading errors go to HandleTalvotixError with true, navigation errors with
 * false.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class BizumAceptarSolicitudDetalleViewModelArgs : BaseViewModelArgs
{
    //ENTRADA DE PARAMETROS A LA PANTALLA QUE SE INICIARÁ AL HACER NAVEGACIÓN
    public BizumMovimientoViewModel Movimiento { get; set; }
}

/// <summary>
/// ViewModel de la pantalla detalle de una solicirtud de Bizum
/// </summary>
public class BizumAceptarSolicitudDetalleViewModel : BaseReturnableWizardViewModel<BizumAceptarSolicitudDetalleViewModelArgs>
{
    #region AtributosModelViewProperties
    private string _CuentaOrigen;
    private string _nombreDestinatario;
    private string _telefonoDestinatario;
    private AmountViewModel _importe;
    private string _Concepto;
    private string _Mensaje;
    private byte[] _Foto;
    private string _fecha;
    #endregion

    #region AtributosCommands
    private IMvxAsyncCommand _confirmarCommand;
    #endregion

    /// <summary>
    /// Set to false here, while the confirmation and error screens that follow in this flow set it
    /// to true.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;
    public BizumAceptarSolicitudDetalleViewModel()
    {

    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            //ACTIVIDAD DE LA PANTALLA SI SE NECESITA
            IsBusy = true;

            //INICIALIZAR ATRIBUTOS
            Title = GetLocalizedText("Title"); //resx
            // The account is trimmed before being passed to
            // StringToShortOfuscadoCuentaConverter.OfuscarNumero; a null or empty account skips
            // the converter and yields an empty string.
            CuentaOrigen = string.IsNullOrEmpty(this.InputParameter.Movimiento.Cuenta) ? string.Empty : StringToShortOfuscadoCuentaConverter.OfuscarNumero(this.InputParameter.Movimiento.Cuenta.Trim());
            // As with the phone, concept and message below, null or empty input becomes an empty
            // string so bindings never receive null.
            NombreDestinatario = string.IsNullOrEmpty(InputParameter.Movimiento.AliasBeneficiario) ? string.Empty : InputParameter.Movimiento.AliasBeneficiario;
            TelefonoDestinatario = string.IsNullOrEmpty(InputParameter.Movimiento.TelefonoBeneficiario) ? string.Empty : InputParameter.Movimiento.TelefonoBeneficiario;
            // Kept as an AmountViewModel, not a formatted string, so the view does the formatting;
            // Math.Abs turns -12.50 into 12.50, and a null Amount.Value throws into the catch.
            Importe = new AmountViewModel(Math.Abs(this.InputParameter.Movimiento.Amount.Amount.Value), this.InputParameter.Movimiento.Amount.Currency);
            Concepto = string.IsNullOrEmpty(InputParameter.Movimiento.Concepto) ? string.Empty : InputParameter.Movimiento.Concepto;
            Mensaje = string.IsNullOrEmpty(InputParameter.Movimiento.Mensaje) ? string.Empty : InputParameter.Movimiento.Mensaje;
            Foto = this.InputParameter.Movimiento.Foto != null ? this.InputParameter.Movimiento.Foto : null;
            // In the dd/MM/yyyy custom format the slash is the date separator of
            // CultureInfo.CurrentCulture, so a culture whose separator is a dot renders the date
            // with dots.
            this.Fecha = this.InputParameter?.Movimiento?.FechaOperacion != null ? this.InputParameter.Movimiento.FechaOperacion.ToString(format: "dd/MM/yyyy", provider: CultureInfo.CurrentCulture) : DateTime.Now.ToString(format: "dd/MM/yyyy", provider: CultureInfo.CurrentCulture);
        }
        catch (Exception e)
        {
            // A failure in any of the assignments above stops the remaining ones, leaving later
            // properties at their defaults.
            await HandleTalvotixError(e, true);
        }
        finally
        {
            //ACTIVIDAD DE LA PANTALLA SI SE NECESITA
            IsBusy = false;
        }
    }

    #region Properties
    public string CuentaOrigen
    {
        get { return _CuentaOrigen; }
        set { SetProperty(ref _CuentaOrigen, value); }
    }

    public string NombreDestinatario
    {
        get { return _nombreDestinatario; }
        set { SetProperty(ref _nombreDestinatario, value); }
    }

    public string TelefonoDestinatario
    {
        get { return _telefonoDestinatario; }
        set { SetProperty(ref _telefonoDestinatario, value); }
    }


    public AmountViewModel Importe
    {
        get { return _importe; }
        private set { SetProperty(ref _importe, value); }
    }

    public string Concepto
    {
        get { return _Concepto; }
        set { SetProperty(ref _Concepto, value); }
    }

    public string Mensaje
    {
        get { return _Mensaje; }
        set { SetProperty(ref _Mensaje, value); }
    }

    public byte[] Foto
    {
        get { return _Foto; }
        set { SetProperty(ref _Foto, value); }
    }
    public string Fecha
    {
        get { return _fecha; }
        set { SetProperty(ref _fecha, value); }
    }
    #endregion

    #region Commands

    /// <summary>
    /// Confirmar la operaciónnormalmente al siguiente paso del proceso destinado a la operativa de Bizum.
    /// </summary>
    public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(async () => await ExecuteConfirmarCommand(), CanExecuteConfirmarCommand, false));

    /// <summary>
    /// Confirmar la operaciónnormalmente al siguiente paso del proceso destinado a la operativa de Bizum.    
    /// </summary>
    private async Task ExecuteConfirmarCommand()
    {
        try
        {
            // The same movement instance received by this screen is passed on unchanged; the
            // signature arguments carry nothing else.
            var viewModelArgs = new BizumAceptarSolicitudFirmaViewModelArgs()
            {
                Movimiento = this.InputParameter?.Movimiento
            };
            await this._navigationService.Navigate<BizumAceptarSolicitudFirmaViewModel, BizumAceptarSolicitudFirmaViewModelArgs>(viewModelArgs);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    /// <summary>
    /// Always true, so confirmation is never disabled; the false passed to MvxAsyncCommand still
    /// prevents overlapping runs from repeated taps.
    /// </summary>
    private bool CanExecuteConfirmarCommand()
    {
        return true;
    }
    #endregion
}
