/*
 * Loads and shows the detail of one pending multi-signature invoice repurchase cancellation, in
 * confirming. Initialize takes the pending item from the navigation argument, and LoadDetalleInfo
 * fetches the detail by its id through IConfirmingOrdenantesManager. It fills bindable properties:
 * dates as text, amounts in euros, the invoice count, a localized interest text and the list of
 * completed signatures. The commands open web banking and close the screen, close it alone, or
 * start signing this operation. Back navigation closes the screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels.Multifirma.Info;

/// <summary>
/// Navigation argument for the screen below. It carries the pending-signature item whose
/// IdOperacion drives loading and signing, and the flag that is copied into EsOperacionFirmada.
/// </summary>
public class MultiFirmaConfirmingOrdenantesAnulacionRecompraInfoViewModelArgs
{
    public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    public bool EsOperacionFirmada { get; set; }
}

public class MultiFirmaConfirmingOrdenantesAnulacionRecompraInfoViewModel : BaseWizardViewModel<MultiFirmaConfirmingOrdenantesAnulacionRecompraInfoViewModelArgs>
{
    #region [ Props ]

    private bool _esOperacionFirmada;
    private string _subtitulo;
    private string _usuarioCreador;
    private string _fechaOperacion;
    private string _titular;
    private AmountViewModel _importe;
    private string _cuentaAsociada;
    private string _linea;
    private string _fechaRecompra;
    private int _cantidadFacturas;
    private AmountViewModel _totalAbono;
    private string _tipoInteres;
    private AmountViewModel _importeLiquidacion;

    /// <summary>
    /// Set to true only when some signer has signed; otherwise it keeps its default false, and the
    /// list below stays null.
    /// </summary>
    private bool _hayFirmasCompletadas;
    private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

    public override bool UsarAspaParaCancelar
    {
        get => false;
    }
    #endregion

    #region [ Init ]

    public MultiFirmaConfirmingOrdenantesAnulacionRecompraInfoViewModel() { }

    /// <summary>
    /// Base initialization runs first. IsBusy is cleared in finally, so it drops even when loading
    /// throws or FirmaPendiente is null and nothing is loaded.
    /// </summary>
    public async override Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            EsOperacionFirmada = InputParameter.EsOperacionFirmada;
            FirmasPendientesItemViewModel _operacion = InputParameter?.FirmaPendiente;
            if (_operacion != null)
            {
                await LoadDetalleInfo(_operacion);
                
            }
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

    private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
    {
        IConfirmingOrdenantesManager _confirmingOrdenantesManager = Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>();
        // Parsing IdOperacion with new Guid throws on null or malformed text before the manager is
        // called.
        var _response = await _confirmingOrdenantesManager.DetalleAnulacionRecompraFacturas(new Guid(_operacion.IdOperacion));

        // A null response leaves every property unchanged.
        if (_response != null)
        {
            Subtitulo = _operacion.Subtitulo;
            UsuarioCreador = _response.UsuarioCreador;
            FechaOperacion = _response.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
            Titular = _response.TitularLinea;
            // Importe, TotalAbono and ImporteLiquidacion are converted with no HasValue check, so
            // each gets an AmountViewModel in euros whenever a response exists.
            Importe = new AmountViewModel(_response.Importe.ToDouble(), "€");
            CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_response.CuentaAsociada); 
            FechaRecompra = _response.FechaRecompra?.ToString("dd/MM/yyyy HH:mm");
            // CantidadFacturas is a plain int, so it shows 0 until a response fills it.
            CantidadFacturas = _response.NumeroFacturas;
            // TotalAbono is filled from the response's TotalCargo value.
            TotalAbono = new AmountViewModel(_response.TotalCargo.ToDouble(), "€");
            // The localized InteresPorcentaje text serves as a composite format with the rate in
            // slot {0}. For example, a pattern of "{0} %" and a rate of 2.5 give "2.5 %".
            TipoInteres = string.Format( GetLocalizedText("InteresPorcentaje"), _response.TipoInteres.ToString());
            ImporteLiquidacion = new AmountViewModel(_response.ImporteLiquidacion.ToDouble(), "€");

            // Keeps only signers whose Firmado compares equal to true; the flag and the list are
            // set only when at least one passes.
            if (_response.DatosFirma.DatosFirmantes != null)
            {
                var _listadoFirmasCompletadas = _response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true);
                if (_listadoFirmasCompletadas.Any())
                {
                    //Hay firmas completadas
                    HayFirmasCompletadas = true;
                    ListaFirmasCompletadas = MappingDatosFirmantes(_response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                }
            }


        }
    }

    /// <summary>
    /// Numbers the signed entries from 1 in the order they come. Three signed signers become "Firma
    /// 1", "Firma 2" and "Firma 3", whatever their positions among unsigned ones.
    /// </summary>
    private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
    {
        List<DatosFirmasItemViewModel> _result = new List<DatosFirmasItemViewModel>();

        int _numFirma = 0;
        foreach (var item in _firmas)
        {
            _numFirma++;
            var _firmaMapeada = new DatosFirmasItemViewModel
            {
                NumFirma = $"Firma {_numFirma}", 
                IdFirmante = item.IdFirmante,
                FechaCreacion = item.FechaFirma  
            };
            _result.Add(_firmaMapeada);
        }
        return _result;
    }

    public bool EsOperacionFirmada
    {
        get { return _esOperacionFirmada; }
        set
        {
            SetProperty(ref _esOperacionFirmada, value);
        }
    }

    public string Subtitulo
    {
        get { return _subtitulo; }
        set
        {
            SetProperty(ref _subtitulo, value);
        }
    }

    public string UsuarioCreador
    {
        get { return _usuarioCreador; }
        set
        {
            SetProperty(ref _usuarioCreador, value);
        }
    }

    public string FechaOperacion
    {
        get { return _fechaOperacion; }
        set
        {
            SetProperty(ref _fechaOperacion, value);
        }
    }

    public string Titular
    {
        get { return _titular; }
        set
        {
            SetProperty(ref _titular, value);
        }
    }

    public AmountViewModel Importe
    {
        get { return _importe; }
        set
        {
            SetProperty(ref _importe, value);
        }
    }

    public string CuentaAsociada
    {
        get { return _cuentaAsociada; }
        set
        {
            SetProperty(ref _cuentaAsociada, value);
        }
    }

    public string Linea
    {
        get { return _linea; }
        set
        {
            SetProperty(ref _linea, value);
        }
    }

    public string FechaRecompra
    {
        get { return _fechaRecompra; }
        set
        {
            SetProperty(ref _fechaRecompra, value);
        }
    }

    public int CantidadFacturas
    {
        get { return _cantidadFacturas; }
        set
        {
            SetProperty(ref _cantidadFacturas, value);
        }
    }

    public AmountViewModel TotalAbono
    {
        get { return _totalAbono; }
        set
        {
            SetProperty(ref _totalAbono, value);
        }
    }

    public string TipoInteres
    {
        get { return _tipoInteres; }
        set
        {
            SetProperty(ref _tipoInteres, value);
        }
    }

    public AmountViewModel ImporteLiquidacion
    {
        get { return _importeLiquidacion; }
        set
        {
            SetProperty(ref _importeLiquidacion, value);
        }
    }

    public bool HayFirmasCompletadas
    {
        get { return _hayFirmasCompletadas; }
        set
        {
            SetProperty(ref _hayFirmasCompletadas, value);
        }
    }

    public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
    {
        get { return _listaFirmasCompletadas; }
        set
        {
            SetProperty(ref _listaFirmasCompletadas, value);
        }
    }
    #endregion

    #region [ Commands ]

    private IMvxAsyncCommand _consultarBancaDigitalCommand;
    /// <summary>
    /// Built on first read and cached, so later reads return the same command; its can-execute
    /// check always returns true.
    /// </summary>
    public IMvxAsyncCommand ConsultarBancaDigitalCommand
    {
        get
        {
            return _consultarBancaDigitalCommand ??
                   (_consultarBancaDigitalCommand =
                       new MvxAsyncCommand(async () => { await ExecuteConsultarBancaDigitalCommand(); }, () => { return CanExecuteConsultarBancaDigitalCommand(); }));
        }
    }

    /// <summary>
    /// The configured "BancaWeb.Url.Base" resource is opened as an external web page, and only then
    /// is the screen closed. If any earlier step throws, the screen stays open and the error goes
    /// to HandleTalvotixError.
    /// </summary>
    private async Task ExecuteConsultarBancaDigitalCommand()
    {
        try
        {
            IConfiguracionManager _configuracionManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
            ObtenerRecursoResponse _response = await _configuracionManager.ObtenerRecurso("BancaWeb.Url.Base");
            Navigate(string.Empty, TipoAccion.ExternalWeb, _response.Recurso, string.Empty, false);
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

    private IMvxAsyncCommand _dejarPendienteCommand;
    public IMvxAsyncCommand DejarPendienteCommand
    {
        get
        {
            return _dejarPendienteCommand ??
                   (_dejarPendienteCommand =
                       new MvxAsyncCommand(async () => { await ExecuteDejarPendienteCommand(); }, () => { return CanExecuteDejarPendienteCommand(); }));
        }
    }

    /// <summary>
    /// Closing is the only effect; the operation is left as it was.
    /// </summary>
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

    private IMvxAsyncCommand _firmarCommand;
    public IMvxAsyncCommand FirmarCommand
    {
        get
        {
            return _firmarCommand ??
                   (_firmarCommand =
                       new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); }, () => { return CanExecuteFirmarCommand(); }));
        }
    }

    /// <summary>
    /// Sends a one-element list with this operation's id to the signing screen, without closing
    /// this one.
    /// </summary>
    private async Task ExecuteFirmarCommand()
    {
        try
        {
            MultiFirmaIndividualFirmaViewModelArgs _params = new MultiFirmaIndividualFirmaViewModelArgs
            { Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion } };
            await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_params);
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

    #region [ Override methods ]
    /// <summary>
    /// Back navigation simply closes this screen.
    /// </summary>
    public async override Task OnBackNavigation()
    {
        await _navigationService.Close(this);
    }
    #endregion
}
