/*
 * Review step of the periodic transfer creation wizard. Initialize converts the input args into
 * display strings: masked account numbers, the beneficiary name with a fallback, the amount,
 * currency, start date, periodicity, the payee verification (VoP) result, and a duration text
 * chosen from three cases. ContinuarCommand stays disabled until VerDocumentoCommand has opened
 * the fee document without error. That sets ComisionesLeidas, whose setter re-queries the
 * command's CanExecute. Continuing copies the input args into the signature step's args and
 * navigates there. The args class at the end carries the data coming from the previous step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels;

public class TransferenciasPeriodicasCrearDetalleViewModel
    : BaseReturnableWizardViewModel<TransferenciasPeriodicasCrearDetalleViewModelArgs>
{
    #region Private Attributes
    private string _NombreCuentaOrigen;
    private string _CuentaOrigen;
    private string _NombreBeneficiario;
    private string _nombreOrdenante;
    private string _CuentaBeneficiario;
    private string _ImporteStr;
    private string _divisa;
    private string _Concepto;
    private string _finalidad;
    private string _FechaInicio;
    private string _Periodicidad;
    private string _Duracion;
    private string _ComisionesPDF;
    private IMvxAsyncCommand _verDocumentoCommand;
    private string _VerificacionTitularidad;
    private IMvxAsyncCommand _continuarCommand;
    /// <summary>
    /// This flag is the only condition for enabling ContinuarCommand, and VerDocumentoCommand is
    /// the only code that changes it.
    /// </summary>
    private bool _ComisionesLeidas;
    #endregion

    #region Constructor
    public TransferenciasPeriodicasCrearDetalleViewModel() : base()
    {
    }
    #endregion

    #region Lifecycle
    /// <summary>
    /// All display properties are filled once from InputParameter. Any exception goes to
    /// HandleTalvotixError, and properties not yet assigned keep their null values.
    /// </summary>
    public async override Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");
            NombreOrdenante = InputParameter.Ordenante.NombreOrdenante;
            NombreCuentaOrigen = InputParameter.CuentaCargo.Alias;
            // Account numbers go through StringToShortOfuscadoCuentaConverter.OfuscarNumero, so
            // the raw number is never put into a bound property.
            CuentaOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.CuentaCargo?.NumCuenta);
            // The beneficiary's Nombre is used when it is non-null; otherwise the destination
            // account's Alias is shown.
            NombreBeneficiario = InputParameter?.Beneficiario.Nombre != null ? InputParameter?.Beneficiario.Nombre : InputParameter?.CuentaDestino?.Alias;
            CuentaBeneficiario = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.CuentaDestino?.NumCuenta);
            // The amount text comes from AmountViewModel.ToString, so that type decides its
            // format.
            ImporteStr = InputParameter?.Importe.ToString();
            Divisa = InputParameter?.CuentaDestino?.CodigoMoneda;
            Concepto = InputParameter?.ConceptoUsuario;
            Finalidad = InputParameter?.ConceptoSelector.Descripcion;
            // The start date is formatted as day/month/year with a numeric month, then any dots
            // are removed and the text is upper-cased, as with the end date below.
            FechaInicio = InputParameter?.FechaInicio.ToString("dd/MM/yyyy").Replace(".", "").ToUpperInvariant();
            Periodicidad = InputParameter?.Periodicidad.ToString();
            SetVerificacionVop(InputParameter?.ResultVoP);
            // The duration cases are checked in order. An indefinite duration wins over a
            // repetition count, which wins over an end date. If none applies, Duracion stays null.
            if (InputParameter.DuracionIndefinida)
            {
                Duracion = GetLocalizedText("Indefinida");
            }
            else if (InputParameter.NumeroRepeticiones.HasValue)
            {
                // A count of exactly 1 takes the singular "Repeticion" label. Any other count, for
                // example 3, gives "3 " followed by the plural "Repeticiones" label.
                if (InputParameter.NumeroRepeticiones.Value == 1)
                {
                    Duracion = $"{InputParameter.NumeroRepeticiones.Value} {GetLocalizedText("Repeticion")}";
                }
                else
                {
                    Duracion = $"{InputParameter.NumeroRepeticiones.Value} {GetLocalizedText("Repeticiones")}";
                }
            }
            else if (InputParameter?.FechaFin != null)
            {
                if (InputParameter.FechaFin.HasValue)
                {
                    // The end date uses an abbreviated month name from the current culture. Dots
                    // are stripped, since some cultures abbreviate with a trailing dot, and the
                    // result is upper-cased.
                    Duracion = GetLocalizedText("Hasta") + " " + InputParameter.FechaFin.Value.ToString("dd/MMM/yyyy").Replace(".", "").ToUpperInvariant();
                }
            }
            //Se carga el nombre del PDF
            ComisionesPDF = $"{GetLocalizedText("InformacionComisiones")}.pdf";
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, true,
                LogTalvotixCategories.ClientOperation);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Maps the VoP result to localized text. A null response, NOAP, or any value not listed falls
    /// to the default case and gives "VerificacionNoDisponible".
    /// </summary>
    private void SetVerificacionVop(ValidarVopResponse validarVopResponse)
    {
        // Verificacion VoP
        switch (validarVopResponse?.ResultVOP)
        {
            case VerificationOfPayeeResult.MTCH:
                VerificacionTitularidad = GetLocalizedText("CoincidenciaExacta");
                break;
            case VerificationOfPayeeResult.CMTC:
                VerificacionTitularidad = GetLocalizedText("AltaCoincidencia");
                break;
            case VerificationOfPayeeResult.NMTC:
                VerificacionTitularidad = GetLocalizedText("NoHayCoincidencia");
                break;
            case VerificationOfPayeeResult.NOAP:
            default:
                VerificacionTitularidad = GetLocalizedText("VerificacionNoDisponible");
                break;
        }
    }
    #endregion

    #region Properties

    protected override bool IsNonReturnableCheckpoint => true;

    /// <summary>
    /// Nombre Cta. Origen
    /// </summary>
    public string NombreCuentaOrigen
    {
        get => _NombreCuentaOrigen;
        set => SetProperty(ref _NombreCuentaOrigen, value);
    }

    /// <summary>
    /// Nº de Cuenta
    /// </summary>
    public string CuentaOrigen
    {
        get => _CuentaOrigen;
        set => SetProperty(ref _CuentaOrigen, value);
    }

    /// <summary>
    /// Nombre del Beneficiario
    /// </summary>
    public string NombreBeneficiario
    {
        get => _NombreBeneficiario;
        set => SetProperty(ref _NombreBeneficiario, value);
    }

    /// <summary>
    /// Nombre del Ordenante
    /// </summary>
    public string NombreOrdenante
    {
        get => _nombreOrdenante;
        set => SetProperty(ref _nombreOrdenante, value);
    }

    /// <summary>
    /// Cuenta del Beneficiario
    /// </summary>
    public string CuentaBeneficiario
    {
        get => _CuentaBeneficiario;
        set => SetProperty(ref _CuentaBeneficiario, value);
    }

    /// <summary>
    /// El importe de la trnsferencia a realizar
    /// </summary>
    public string ImporteStr
    {
        get => _ImporteStr;
        set => SetProperty(ref _ImporteStr, value);
    }

    /// <summary>
    /// La divisa de la tranferencia a realizar
    /// </summary>
    public string Divisa
    {
        get => _divisa;
        set => SetProperty(ref _divisa, value);
    }

    /// <summary>
    /// El concepto de la transferencia a realizar
    /// </summary>
    public string Concepto
    {
        get => _Concepto;
        set => SetProperty(ref _Concepto, value);
    }

    /// <summary>
    /// La finalidad de la transferencia a realizar
    /// </summary>
    public string Finalidad
    {
        get => _finalidad;
        set => SetProperty(ref _finalidad, value);
    }

    /// <summary>
    /// La fecha de inicio de la transferencia a realizar
    /// </summary>
    public string FechaInicio
    {
        get => _FechaInicio;
        set => SetProperty(ref _FechaInicio, value);
    }

    /// <summary>
    /// La periodicidad de la transferencia a realizar
    /// </summary>
    public string Periodicidad
    {
        get => _Periodicidad;
        set => SetProperty(ref _Periodicidad, value);
    }

    /// <summary>
    /// La duracion de la transferencia a realizar
    /// </summary>
    public string Duracion
    {
        get => _Duracion;
        set => SetProperty(ref _Duracion, value);
    }

    /// <summary>
    /// Nombre del documento de comisiones
    /// </summary>
    public string ComisionesPDF
    {
        get => _ComisionesPDF;
        set => SetProperty(ref _ComisionesPDF, value);
    }
    #endregion

    #region Commands

    #region VerDocumentoCommand

    public IMvxAsyncCommand VerDocumentoCommand
    {
        get =>
            _verDocumentoCommand ??=
            new MvxAsyncCommand(async () => { await ExecuteVerDocumentoCommand(); },
                CanExecuteVerDocumentoCommand);
    }

    /// <summary>
    /// Requests the fee document URL and opens it only when the URL is non-empty. ComisionesLeidas
    /// becomes true only after OpenPdf returns without throwing. An empty URL leaves the flag
    /// unchanged.
    /// </summary>
    private async Task ExecuteVerDocumentoCommand()
    {
        try
        {
            IsBusyDocumento = true;
            var result = await Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>()
                .ObtenerDocumentoComisiones();
            if (!string.IsNullOrEmpty(result?.UrlDocumentoComisiones))
            {
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(result.UrlDocumentoComisiones,
                    $"{GetLocalizedText("InformacionComisiones")}_{DateTime.Now.ToString("ddMMyyyy")}.pdf",
                    GetLocalizedText("InformacionComisiones"));

                // Setting this flag enables ContinuarCommand through the setter's
                // RaiseCanExecuteChanged.
                ComisionesLeidas = true;
            }
        }
        catch (Exception exception)
        {
            // A failure while fetching or opening the document clears the flag, so Continue is
            // disabled again even if an earlier attempt succeeded.
            ComisionesLeidas = false;
            await HandleTalvotixError(exception,
                nombreOperacion: LogTalvotixCategories.ClientOperation);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteVerDocumentoCommand()
    {
        return true;
    }

    #endregion

    #region VerificacionTitularidad
    public string VerificacionTitularidad
    {
        get => _VerificacionTitularidad;
        set => SetProperty(ref _VerificacionTitularidad, value);
    }
    #endregion

    #region ContinuarCommand

    public IMvxAsyncCommand ContinuarCommand
    {
        get =>
            _continuarCommand ??=
            new MvxAsyncCommand(async () => { await ExecuteContinuarCommand(); }, CanExecuteContinuarCommand);
    }

    private async Task ExecuteContinuarCommand()
    {
        
        try
        {
            // The signature step's args are built from this step's input, not from the formatted
            // display strings. Dates, amount and periodicity therefore reach the next step in
            // their original types.
            var viewmodelArguments = new TransferenciasPeriodicasCrearFirmaViewModelArgs()
            {
                ConceptoSelector = InputParameter?.ConceptoSelector,
                ConceptoUsuario = InputParameter?.ConceptoUsuario,
                CuentaCargo = InputParameter?.CuentaCargo,
                CuentaDestino = InputParameter?.CuentaDestino,
                Beneficiario = InputParameter?.Beneficiario,
                Ordenante = InputParameter?.Ordenante,
                DuracionIndefinida = InputParameter.DuracionIndefinida,
                FechaFin = InputParameter?.FechaFin,
                FechaInicio = InputParameter.FechaInicio,
                Flat = InputParameter?.Flat,
                Importe = InputParameter?.Importe,
                NumeroRepeticiones = InputParameter?.NumeroRepeticiones,
                Periodicidad = InputParameter.Periodicidad,
                TransactionId = InputParameter?.TransactionId,
                ResultVoP = InputParameter?.ResultVoP,
                IbanCuentaSeleccionada = InputParameter?.IbanCuentaSeleccionada
            };

            await _navigationService.Navigate<TransferenciasPeriodicasCrearFirmaViewModel, TransferenciasPeriodicasCrearFirmaViewModelArgs>
                (viewmodelArguments);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception,
                nombreOperacion: LogTalvotixCategories.ClientOperation);
        }
    }

    private bool CanExecuteContinuarCommand()
    {
        // El botón continuar solo se habilita una vez consultadas las comisiones.
        return ComisionesLeidas;
    }
    #endregion

    public bool ComisionesLeidas
    {
        get => _ComisionesLeidas;
        set
        {
            SetProperty(ref _ComisionesLeidas, value);
            // The setter always raises CanExecuteChanged, even when the value is unchanged.
            // Without this call, a bound Continue button would not re-evaluate
            // CanExecuteContinuarCommand and would stay disabled.
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }
    #endregion

    public override bool UsarAspaParaCancelar => true;
}

/// <summary>
/// Wizard data handed to the review step. Duracion and ResultVoP have internal setters, so only
/// code in this assembly can assign them.
/// </summary>
public class TransferenciasPeriodicasCrearDetalleViewModelArgs : BaseViewModelArgs
{
    public CuentaItemViewModel CuentaCargo { get; set; }
    public CuentaItemViewModel CuentaDestino { get; set; }
    public UsuarioBeneficiarioDto Beneficiario { get; set; }
    public UsuarioOrdenanteDto Ordenante { get; set; }
    public AmountViewModel Importe { get; set; }
    public ConceptoAhorroDto ConceptoSelector { get; set; }
    public DateTime FechaInicio { get; set; }
    /// <summary>
    /// A null FechaFin together with a false DuracionIndefinida and no NumeroRepeticiones leaves
    /// the duration text empty.
    /// </summary>
    public DateTime? FechaFin { get; set; }
    public TipoPeriodicidad Periodicidad { get; set; }
    public TipoDuracion Duracion { get; internal set; }
    public bool DuracionIndefinida { get; set; }
    public int? NumeroRepeticiones { get; set; }
    public string ConceptoUsuario { get; set; }
    public string TransactionId { get; set; }
    public string IbanCuentaSeleccionada { get; set; }
    public ValidarVopResponse ResultVoP { get; internal set; }
}
