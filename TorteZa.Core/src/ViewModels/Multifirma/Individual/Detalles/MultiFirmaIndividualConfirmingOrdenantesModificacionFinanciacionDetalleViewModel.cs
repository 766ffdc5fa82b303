/*
 * Shows the detail of a pending confirming financing modification, from which the user can sign it
 * or go to web banking. Initialize builds the analytics context in _flat and loads the detail for
 * InputParameter.FirmaPendiente through IConfirmingOrdenantesManager. It copies that detail into
 * bindable properties as display strings and euro AmountViewModels, then records the summary
 * analytics state. FirmarCommand hands the same _flat and the operation id to
 * MultiFirmaIndividualFirmaViewModel, while ConsultarBancaDigitalCommand opens the configured web
 * banking URL and closes this screen. Failures in all of these paths go to HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TipoAccion = TorteZa.Core.Models.TipoAccion;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels.Multifirma.Individual.Detalles;

public class MultiFirmaIndividualConfirmingOrdenantesModificacionFinanciacionDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualConfirmingOrdenantesModificacionFinanciacionDetalleViewModelArgs>
{

    #region Private fields

    /// <summary>
    /// Analytics context shared by the summary tracking and the signing step. It is created in
    /// Initialize, so the signing command depends on Initialize having run first.
    /// </summary>
    private PropiedadesFlat _flat;
    private bool _esOperacionFirmada;
    private string _subtitulo;
    private string _usuarioCreador;
    private string _fechaOperacion;
    private string _titular;
    private AmountViewModel _importe;
    private AmountViewModel _importeAnterior;
    private AmountViewModel _intereses;
    private AmountViewModel _comisiones;
    private string _cuentaAsociada;
    private string _linea;
    private string _fechaAlta;
    private string _fechaVencimiento;
    private string _fechaVencimientoAnterior;
    private int _cantidadFacturas;
    private string _tipoInteres;
    private string _tae;
    /// <summary>
    /// Set to true only when at least one signer has signed; otherwise it and
    /// ListaFirmasCompletadas keep their default values.
    /// </summary>
    private bool _hayFirmasCompletadas;
    private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

    #endregion

    #region Properties

    public override bool UsarAspaParaCancelar
    {
        get { return false; }
    }

    #endregion

    #region Constructor

    public MultiFirmaIndividualConfirmingOrdenantesModificacionFinanciacionDetalleViewModel()
    {
    }

    #endregion

    #region Methods

    /// <summary>
    /// IsBusy is reset in finally, so the busy state clears whether loading succeeds, throws or is
    /// skipped.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // Must exist before RegistrarResumenFirmaIndividualFlat runs, because that method
            // writes ProcessDetail and ProcessTerm into it and reads ProcessOrigin back.
            _flat = new PropiedadesFlat
            {
                ProcessOrigin = "dashboard"
            }; 
            
            // With no pending item nothing is loaded, but the analytics state is still recorded,
            // with a null Subtitulo as ProcessDetail.
            var isViewMine = InputParameter?.FirmaPendiente;
            if (isViewMine != null)
            {
                await LoadDetalleInfo(isViewMine);
            }
            // Runs after loading because it copies Subtitulo into the analytics context.
            RegistrarResumenFirmaIndividualFlat();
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

    /// <summary>
    /// Fetches the detail by the operation id parsed as a Guid. An id that is not Guid text makes
    /// Guid.Parse throw, and the exception reaches the catch in Initialize. A null detail leaves
    /// every property untouched.
    /// </summary>
    private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
    {
        //Obtenemos los datos.
        var datosDetalle = await Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>().DetalleModificacionFinanciacion(Guid.Parse(_operacion.IdOperacion));

        if (datosDetalle != null)
        {
            // The subtitle comes from the pending list item, not from the fetched detail.
            Subtitulo = _operacion.Subtitulo;

            #region Asignación

            UsuarioCreador = datosDetalle.UsuarioCreador;
            // The operation date is nullable and stays null when missing. The other dates are
            // formatted directly with the same day/month/year hour:minute pattern.
            FechaOperacion = datosDetalle.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
            Titular = datosDetalle.TitularLinea;
            // The account number is masked by StringToShortOfuscadoCuentaConverter before it is
            // displayed.
            CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(datosDetalle.CuentaAsociada);
            // Each amount is converted to double and shown with the euro sign.
            Importe = new AmountViewModel(datosDetalle.Importe.ToDouble(), "€");
            ImporteAnterior = new AmountViewModel(datosDetalle.ImporteAnterior.ToDouble(), "€");
            FechaVencimiento = datosDetalle.FechaVencimientoFinanciacion.ToString("dd/MM/yyyy HH:mm");
            FechaVencimientoAnterior = datosDetalle.FechaVencimientoFinanciacionAnterior.ToString("dd/MM/yyyy HH:mm");
            FechaAlta = datosDetalle.FechaAltaPrevista.ToString("dd/MM/yyyy HH:mm");
            // The localized InteresPorcentaje text is used as a format string, and its placeholder
            // receives the rate's ToString output; Tae below is built the same way.
            TipoInteres = string.Format(GetLocalizedText("InteresPorcentaje"), datosDetalle.InteresPorcentaje.ToString());
            Intereses = new AmountViewModel(datosDetalle.Intereses.ToDouble(), "€");
            Comisiones = new AmountViewModel(datosDetalle.Comisiones.ToDouble(), "€");
            Tae = string.Format(GetLocalizedText("InteresPorcentaje"), datosDetalle.Tae.ToString());

            #endregion

            if (datosDetalle.DatosFirma.DatosFirmantes != null)
            {
                // Only signers with Firmado set are kept; unsigned signers never reach the list.
                if (datosDetalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                {
                    HayFirmasCompletadas = true;
                    ListaFirmasCompletadas = MappingDatosFirmantes(datosDetalle.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                }
            }
        }
    }

    /// <summary>
    /// Numbers the given signers from one in enumeration order. For example, signers A (signed), B
    /// (unsigned) and C (signed) are filtered to A and C, which become "Firma 1" and "Firma 2", so
    /// the numbering counts only signed entries.
    /// </summary>
    private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
    {
        var lstFirmasCompletadas = new List<DatosFirmasItemViewModel>();

        var num = 0;
        foreach (var firma in _firmas)
        {
            num++;
            var item = new DatosFirmasItemViewModel
            {
                NumFirma = $"Firma {num}",
                IdFirmante = firma.IdFirmante,
                FechaCreacion = firma.FechaFirma
            };
            lstFirmasCompletadas.Add(item);

        }

        return lstFirmasCompletadas;
    }

    #region Properties

    public bool EsOperacionFirmada
    {
        get { return _esOperacionFirmada; }
        set { SetProperty(ref _esOperacionFirmada, value); }
    }

    public string Subtitulo
    {
        get { return _subtitulo; }
        set { SetProperty(ref _subtitulo, value); }
    }

    public string UsuarioCreador
    {
        get { return _usuarioCreador; }
        set { SetProperty(ref _usuarioCreador, value); }
    }

    public string FechaOperacion
    {
        get { return _fechaOperacion; }
        set { SetProperty(ref _fechaOperacion, value); }
    }

    public string Titular
    {
        get { return _titular; }
        set { SetProperty(ref _titular, value); }
    }
    public AmountViewModel Importe
    {
        get { return _importe; }
        set { SetProperty(ref _importe, value); }
    }

    public AmountViewModel ImporteAnterior
    {
        get { return _importeAnterior; }
        set { SetProperty(ref _importeAnterior, value); }
    }

    public AmountViewModel Intereses
    {
        get { return _intereses; }
        set { SetProperty(ref _intereses, value); }
    }

    public AmountViewModel Comisiones
    {
        get { return _comisiones; }
        set { SetProperty(ref _comisiones, value); }
    }
    public string CuentaAsociada
    {
        get { return _cuentaAsociada; }
        set { SetProperty(ref _cuentaAsociada, value); }
    }

    public string Linea
    {
        get { return _linea; }
        set { SetProperty(ref _linea, value); }
    }

    public string FechaAlta
    {
        get { return _fechaAlta; }
        set { SetProperty(ref _fechaAlta, value); }
    }

    public string FechaVencimiento
    {
        get { return _fechaVencimiento; }
        set { SetProperty(ref _fechaVencimiento, value); }
    }

    public string FechaVencimientoAnterior
    {
        get { return _fechaVencimientoAnterior; }
        set { SetProperty(ref _fechaVencimientoAnterior, value); }
    }

    public int CantidadFacturas
    {
        get { return _cantidadFacturas; }
        set { SetProperty(ref _cantidadFacturas, value); }
    }

    public string TipoInteres
    {
        get { return _tipoInteres; }
        set { SetProperty(ref _tipoInteres, value); }
    }

    public string Tae
    {
        get { return _tae; }
        set { SetProperty(ref _tae, value); }
    }

    public bool HayFirmasCompletadas
    {
        get { return _hayFirmasCompletadas; }
        set { SetProperty(ref _hayFirmasCompletadas, value); }
    }

    public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
    {
        get { return _listaFirmasCompletadas; }
        set { SetProperty(ref _listaFirmasCompletadas, value); }
    }

    #endregion

    private IMvxAsyncCommand _consultarBancaDigitalCommand;
    /// <summary>
    /// Each command is created on first access and reused afterwards. Both CanExecute methods
    /// return true, so the commands are always enabled.
    /// </summary>
    public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () =>
    {
        await ExecuteConsultarBancaDigitalCommand();
    }, CanExecuteConsultarBancaDigitalCommand));

    private async Task ExecuteConsultarBancaDigitalCommand()
    {
        try
        {
            // The web banking base URL is read from configuration under the key BancaWeb.Url.Base
            // each time the command runs.
            ObtenerRecursoResponse response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
            Navigate(string.Empty, TipoAccion.ExternalWeb, response.Recurso, string.Empty, false);
            // The screen closes only after the external navigation call is made; if fetching the
            // URL throws, the screen stays open.
            await _navigationService.Close(this);
        }
        catch (Exception ex)
        {
            // The false argument goes to HandleTalvotixError here and in the signing command, but
            // not in Initialize.
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteConsultarBancaDigitalCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _firmarCommand;
    public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
    {
        await ExecuteFirmarCommand();
    }, CanExecuteFirmarCommand));

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            // Operaciones holds only this operation's id. Passing _flat lets the signing step
            // continue the same analytics context.
            var _parametros = new MultiFirmaIndividualFirmaViewModelArgs
            {
                Flat = _flat,
                Operaciones = new List<string>
                {
                    InputParameter.FirmaPendiente.IdOperacion
                }
            };
            // Unlike the web banking command, this command does not close this screen.
            await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_parametros);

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

    /// <summary>
    /// Back navigation only closes this view model.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await _navigationService.Close(this);
    }

    /// <summary>
    /// Returns null; this screen sends its analytics through TrackState in
    /// RegistrarResumenFirmaIndividualFlat.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    private void RegistrarResumenFirmaIndividualFlat()
    {
        _flat.ProcessDetail = Subtitulo;
        _flat.ProcessTerm = "operativa";
        // Records step 1 of the individual signing process as started. Event 1 is keyed to the
        // context's TransactionId, and the product area is taken from the current user's type.
        TrackState(new DataLayerBuilder().WithSubsections("firma", "operaciones pendientes de firma", "firma individual", "1 resumen", "", "")
                            .WithProductType("firma")
                            .WithProductArea(App.Usuario.TipoUsuario.ToString())
                            .WithTransactionID(_flat.TransactionId)
                            .WithProcessStep("1")
                            .WithProcessType("firma")
                            .WithProcessName("operaciones pendientes firma individual")
                            .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                            .WithProcessTerm(_flat.ProcessTerm)
                            .WithProcessOrigin(_flat.ProcessOrigin)
                            .WithProcessDetail(_flat.ProcessDetail)
                            .WithEvent(1, _flat.TransactionId)
                            .Build());
    }

    #endregion

}
