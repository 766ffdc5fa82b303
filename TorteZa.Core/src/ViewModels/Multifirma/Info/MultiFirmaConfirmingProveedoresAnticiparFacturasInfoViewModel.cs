/*
 * Shows the detail of a pending multi-signature operation that advances a batch of invoices, and
 * lets the user sign it, leave it pending or open the web banking site. Initialize copies the
 * signed flag from the input arguments. When a pending signature is given, LoadDetalleInfo fetches
 * the operation detail by its GUID and fills the bound string properties, including invoice totals
 * and a numbered list of completed signatures. Every property setter goes through SetProperty so
 * bound views refresh. The three commands are built lazily, can always run, and send any exception
 * to HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels.Multifirma.Info;

public class MultiFirmaConfirmingProveedoresAnticiparFacturasInfoViewModel : BaseWizardViewModel<MultiFirmaConfirmingProveedoresAnticiparFacturasInfoViewModelArgs>
{
    private string _nif;
    private string _importeAbonarStr;
    private string _importeAnticipoStr;
    private string _interesTotalStr;
    private string _comisionTotalStr;
    private string _ivaTotalStr;
    private string _sumatorioCosteTotalStr;
    private int _numFacturas;
    private string _claveBeneficiario;
    private string _interes;
    private string _comisiones;
    private bool _esOperacionFirmada;
    private string _subtitulo;
    private string _usuarioCreador;
    private string _fechaOperacion;
    private string _fechaAnticipoStr;
    private string _titular;
    private AmountViewModel _intereses;
    private string _nuevaCuenta;
    private string _linea;
    private bool _hayFirmasCompletadas;
    private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

    public override bool UsarAspaParaCancelar => false;

    /// <summary>
    /// IsBusy stays true for the whole load and is reset in finally, so a failed load still
    /// releases the busy state.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
                
            Title = GetLocalizedText(nameof(Title));
            EsOperacionFirmada = this.InputParameter.EsOperacionFirmada;

            var firmaPendiente = this.InputParameter?.FirmaPendiente;

            // With no pending signature nothing is fetched, and all detail properties keep their
            // default null or zero values.
            if (firmaPendiente != null)
                await LoadDetalleInfo(firmaPendiente);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
    {
        // The Guid constructor throws when IdOperacion is null or not a valid GUID; the exception
        // surfaces in Initialize's catch.
        var result = await Mvx.IoCProvider.Resolve<IConfirmingProveedoresManager>()
            .GetDetalleAnticiparLoteFacturas(new Guid(_operacion.IdOperacion));

        // A null detail leaves every property unchanged, including Subtitulo, which would
        // otherwise come from the input item.
        if (result != null)
        {
            Subtitulo = _operacion.Subtitulo;
            UsuarioCreador = result.NombreCreador;
            // A null FechaOperacion yields null through the null-conditional call rather than an
            // empty string.
            FechaOperacion = result.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
            Titular = result.CifCedente + " - " + result.NombreCedente;
            ClaveBeneficiario = result.ClaveOrdenante;
            NIF = result.CifOrdenante + " - " + result.NombreOrdenante;
            // Linea is set to "Sin recurso" when TieneRecurso is false and to an empty string when
            // it is true.
            Linea = result.TieneRecurso ? "" : "Sin recurso";
            FechaAnticipoStr = result.FechaAnticipo == null ? "" : result.FechaAnticipo?.ToString("dd/MM/yyyy");
            NuevaCuenta = result.CuentaNuevaAbono;
            // For example, with PorcentajeInteres 1.5 the text becomes the Referencial value
            // followed by " + 1.5%".
            Interes = result.Referencial + " + " + result.PorcentajeInteres.ToString() + "%";
            // For example, PorcentajeComision 0.5 and MinimoComision 30 give "0.5% mín. 30 €".
            Comisiones = result.PorcentajeComision.ToString() + "% mín. " + result.MinimoComision.ToString() + " €";

            // With a null or empty invoice list, the totals and NumFacturas are not assigned and
            // keep their earlier values.
            if (result.FacturasAnticipadas != null && result.FacturasAnticipadas.Any())
            {
                InteresTotalStr = result.FacturasAnticipadas.Sum(_facturas => _facturas.Interes).ToString() + " €";
                ComisionTotalStr = result.FacturasAnticipadas.Sum(_facturas => _facturas.Comision).ToString() + " €";
                IvaTotalStr = result.FacturasAnticipadas.Sum(_facturas => _facturas.Iva).ToString() + " €";
                // The grand total adds the three per-invoice sums: interest 10, commission 5 and
                // IVA 1 give "16 €".
                SumatorioCosteTotalStr = (result.FacturasAnticipadas.Sum(_facturas => _facturas.Interes) + result.FacturasAnticipadas.Sum(_facturas => _facturas.Comision) + result.FacturasAnticipadas.Sum(_facturas => _facturas.Iva)).ToString() + " €";
                ImporteAbonarStr = result.FacturasAnticipadas.Sum(_facturas => _facturas.ImporteAbonar).ToString() + " €";
                ImporteAnticipoStr = result.FacturasAnticipadas.Sum(_facturas => _facturas.Importe).ToString() + " €";
                NumFacturas = result.FacturasAnticipadas.Count();
            }

            // HayFirmasCompletadas is only ever set to true here, never reset to false, and only
            // signers with Firmado set are mapped.
            if (result.DatosFirma.DatosFirmantes != null && result.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
            {
                HayFirmasCompletadas = true;
                ListaFirmasCompletadas = MappingDatosFirmantes(result.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
            }
        }
    }

    #region Propiedades

    public string NIF
    {
        get => _nif;
        set => SetProperty(ref _nif, value);
    }

    public string ImporteAbonarStr
    {
        get => _importeAbonarStr;
        set => SetProperty(ref _importeAbonarStr, value);
    }

    public string ImporteAnticipoStr
    {
        get => _importeAnticipoStr;
        set => SetProperty(ref _importeAnticipoStr, value);
    }

    public string InteresTotalStr
    {
        get => _interesTotalStr;
        set => SetProperty(ref _interesTotalStr, value);
    }

    public string ComisionTotalStr
    {
        get => _comisionTotalStr;
        set => SetProperty(ref _comisionTotalStr, value);
    }

    public string IvaTotalStr
    {
        get => _ivaTotalStr; 
        set => SetProperty(ref _ivaTotalStr, value);
    }

    public string SumatorioCosteTotalStr
    {
        get => _sumatorioCosteTotalStr;
        set => SetProperty(ref _sumatorioCosteTotalStr, value);
    }

    public int NumFacturas
    {
        get => _numFacturas;
        set => SetProperty(ref _numFacturas, value);
    }

    public string ClaveBeneficiario
    {
        get => _claveBeneficiario;
        set => SetProperty(ref _claveBeneficiario, value);
    }

    public string Interes
    {
        get => _interes;
        set => SetProperty(ref _interes, value);
    }

    public string Comisiones
    {
        get => _comisiones;
        set => SetProperty(ref _comisiones, value);
    }

    public bool EsOperacionFirmada
    {
        get => _esOperacionFirmada;
        set => SetProperty(ref _esOperacionFirmada, value);
    }

    public string Subtitulo
    {
        get => _subtitulo;
        set => SetProperty(ref _subtitulo, value);
    }
    
    public string UsuarioCreador
    {
        get => _usuarioCreador;
        set => SetProperty(ref _usuarioCreador, value);
    }

    public string FechaOperacion
    {
        get => _fechaOperacion;
        set => SetProperty(ref _fechaOperacion, value);
    }

    public string FechaAnticipoStr
    {
        get => _fechaAnticipoStr;
        set => SetProperty(ref _fechaAnticipoStr, value);
    }

    public string Titular
    {
        get => _titular;
        set => SetProperty(ref _titular, value);
    }

    public AmountViewModel Intereses
    {
        get => _intereses;
        set => SetProperty(ref _intereses, value);
    }

    public string NuevaCuenta
    {
        get => _nuevaCuenta;
        set => SetProperty(ref _nuevaCuenta, value);
    }

    public string Linea
    {
        get => _linea;
        set => SetProperty(ref _linea, value);
    }

    public bool HayFirmasCompletadas
    {
        get => _hayFirmasCompletadas;
        set => SetProperty(ref _hayFirmasCompletadas, value);
    }

    public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
    {
        get => _listaFirmasCompletadas;
        set => SetProperty(ref _listaFirmasCompletadas, value);
    }

    #endregion
    #region ConsultarBancaDigitalCommand

    private IMvxAsyncCommand _consultarBancaDigitalCommand;

    /// <summary>
    /// The command is created on first access and the same instance is returned afterwards.
    /// </summary>
    public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ??= new MvxAsyncCommand(
        async () =>
        {
            await ExecuteConsultarBancaDigitalCommand();
        },
        () =>
        {
            return CanExecuteConsultarBancaDigitalCommand();
        });

    private async Task ExecuteConsultarBancaDigitalCommand()
    {
        try
        {
            var response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
            // Opens the configured base URL as an external web page, then closes this screen.
            Navigate(string.Empty, Models.TipoAccion.ExternalWeb,   response.Recurso);
            await _navigationService.Close(this);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteConsultarBancaDigitalCommand()
    {
        return true;
    }

    #endregion

    #region DejarPendienteCommand

    private IMvxAsyncCommand _dejarPendienteCommand;

    public IMvxAsyncCommand DejarPendienteCommand => _dejarPendienteCommand ??= new MvxAsyncCommand(
        async () =>
        {
            await ExecuteDejarPendienteCommand();
        },
        () =>
        {
            return CanExecuteDejarPendienteCommand();
        });

    private async Task ExecuteDejarPendienteCommand()
    {
        try
        {
            await _navigationService.Close(this);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteDejarPendienteCommand()
    {
        return true;
    }

    #endregion

    #region FirmarCommand

    private IMvxAsyncCommand _firmarCommand;

    public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(
        async () =>
        {
            await ExecuteFirmarCommand();
        },
        () =>
        {
            return CanExecuteFirmarCommand();
        });

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            // Signing passes a one-element list holding this operation's id, and this screen stays
            // open underneath.
            var viewModelArgs = new MultiFirmaIndividualFirmaViewModelArgs
            {
                Operaciones = new List<string> { this.InputParameter.FirmaPendiente.IdOperacion }
            };

            await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(viewModelArgs);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteFirmarCommand()
    {
        return true;
    }

    #endregion

    /// <summary>
    /// Numbers signatures from 1 in enumeration order, so three signed entries become "Firma 1",
    /// "Firma 2" and "Firma 3"; empty input returns an empty list.
    /// </summary>
    private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
    {
        List<DatosFirmasItemViewModel> listaFirmasCompletadas = new List<DatosFirmasItemViewModel>();
        int index = 0;

        foreach(var _firmante in _firmas)
        {
            index++;
            DatosFirmasItemViewModel firmasCompletadas = new DatosFirmasItemViewModel { NumFirma = $"Firma {index}", IdFirmante = _firmante.IdFirmante, FechaCreacion = _firmante.FechaFirma };            
            listaFirmasCompletadas.Add(firmasCompletadas);
        }

        return listaFirmasCompletadas;
    }

    /// <summary>
    /// Back navigation only closes this screen, the same effect as leaving the operation pending.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await _navigationService.Close(this);
    }
}
