/*
 * Shows the detail of one pending multi-signature confirming financing operation and offers
 * actions on it. Initialize reads the navigation argument, then LoadDetalleInfo resolves
 * IConfirmingOrdenantesManager and fetches the detail by the operation's id. It copies the result
 * into bindable properties: dates as text, amounts as AmountViewModel in euros, and the signers
 * who have already signed as a numbered list. Three commands act on the screen, each built on
 * first read. One opens the web banking address from configuration and closes the screen, one only
 * closes it, and one moves to the signing flow with this operation's id.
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
/// Receives its navigation argument through InputParameter, whose type is the generic argument
/// given to BaseWizardViewModel.
/// </summary>
public class MultiFirmaConfirmingOrdenantesAmortizacionFinanciacionInfoViewModel : BaseWizardViewModel<MultiFirmaConfirmingOrdenantesAmortizacionFinanciacionInfoViewModelArgs>
{
    #region [ Props ]

    private bool _esOperacionFirmada;
    private string _subtitulo;
    private string _usuarioCreador;
    private string _fechaOperacion;
    private string _titular;
    private AmountViewModel _importe;
    private AmountViewModel _saldoPendiente;
    private AmountViewModel _totalCargo;
    private AmountViewModel _importeCancelar;
    private AmountViewModel _interesDevolver;
    private AmountViewModel _comisiones;
    private string _cuentaAsociada;
    private string _linea;
    private string _fechaVencimiento;

    /// <summary>
    /// Only ever set to true, when at least one signer has signed; nothing resets it, so otherwise
    /// it keeps its default of false.
    /// </summary>
    private bool _hayFirmasCompletadas;
    /// <summary>
    /// Stays null when nobody has signed, because it is only assigned together with
    /// HayFirmasCompletadas.
    /// </summary>
    private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

    public override bool UsarAspaParaCancelar
    {
        get => false;
    }
    #endregion

    #region [ Init ]

    public MultiFirmaConfirmingOrdenantesAmortizacionFinanciacionInfoViewModel() { }

    /// <summary>
    /// Base initialization runs first, then the busy flag is raised; the finally block clears
    /// IsBusy whether loading succeeded, threw, or was skipped.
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
            // With no pending item, no request is made and every field keeps its default value.
            if (_operacion != null)
            {
                await LoadDetalleInfo(_operacion);
               
            }
        }
        catch (Exception ex)
        {
            // Any failure while loading, including a malformed operation id,
            // ends up here rather than reaching the navigation service.
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }

    }

    /// <summary>
    /// Fetches the detail of one operation and fills the bindable properties; if the manager
    /// returns null, every property keeps its previous value.
    /// </summary>
    private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
    {
        IConfirmingOrdenantesManager _confirmingOrdenantesManager = Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>();
        // new Guid throws on a null or badly formatted IdOperacion before any request is sent.
        var _response = await _confirmingOrdenantesManager.DetalleAmortizacionFinanciacion(new Guid(_operacion.IdOperacion));

        if (_response != null)
        {
            Subtitulo = _operacion.Subtitulo;
            UsuarioCreador = _response.UsuarioCreador;
            // A null date gives a null string. The format gives a two-digit day and month, a
            // four-digit year and 24-hour time, and each slash becomes the current culture's date
            // separator.
            FechaOperacion = _response.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
            Titular = _response.TitularLinea;
            // Each amount is nullable. A missing amount leaves its field null, and the rest of
            // the fields are still filled.
            Importe = _response.ImporteFinanciado.HasValue ? new AmountViewModel(_response.ImporteFinanciado.Value.ToDouble(), "€") : null;
            // The account text goes through StringToShortOfuscadoCuentaConverter.OfuscarNumero
            // before it is shown.
            CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_response.CuentaAsociada); 
            SaldoPendiente = _response.SaldoPendiente.HasValue ? new AmountViewModel(_response.SaldoPendiente.Value.ToDouble(), "€") : null;
            FechaVencimiento = _response.FechaVencimientoFinanciacion?.ToString("dd/MM/yyyy HH:mm");
            TotalCargo = _response.NetoTotalCargo.HasValue ? new AmountViewModel(_response.NetoTotalCargo.Value.ToDouble(), "€") : null;
            ImporteCancelar = _response.ImporteAmortizar.HasValue ? new AmountViewModel(_response.ImporteAmortizar.Value.ToDouble(), "€") : null;
            InteresDevolver = _response.InteresDevolver.HasValue ? new AmountViewModel(_response.InteresDevolver.Value.ToDouble(), "€") : null;
            Comisiones = _response.ComisionesModificacion.HasValue ? new AmountViewModel(_response.ComisionesModificacion.Value.ToDouble(), "€") : null;

            // Only entries whose Firmado compares equal to true pass the filter. Any() runs the
            // filter once, and the same filter is built again for the mapping.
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
    /// Builds one display item per signer in enumeration order, numbered from 1. If the response
    /// lists an unsigned entry followed by two signed ones, only the signed two arrive here and
    /// become "Firma 1" and "Firma 2". The label therefore counts signed entries, not positions in
    /// the original list.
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

    public AmountViewModel SaldoPendiente
    {
        get { return _saldoPendiente; }
        set
        {
            SetProperty(ref _saldoPendiente, value);
        }
    }

    public AmountViewModel TotalCargo
    {
        get { return _totalCargo; }
        set
        {
            SetProperty(ref _totalCargo, value);
        }
    }

    public AmountViewModel ImporteCancelar
    {
        get { return _importeCancelar; }
        set
        {
            SetProperty(ref _importeCancelar, value);
        }
    }

    public AmountViewModel InteresDevolver
    {
        get { return _interesDevolver; }
        set
        {
            SetProperty(ref _interesDevolver, value);
        }
    }

    public AmountViewModel Comisiones
    {
        get { return _comisiones; }
        set
        {
            SetProperty(ref _comisiones, value);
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

    public string FechaVencimiento
    {
        get { return _fechaVencimiento; }
        set
        {
            SetProperty(ref _fechaVencimiento, value);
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
    /// The command is created on first read and cached in its backing field, so every binding gets
    /// the same instance; its can-execute check always returns true.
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
    /// Reads the resource under key "BancaWeb.Url.Base" and opens its Recurso value as an external
    /// web page, then closes this screen. If the lookup or the navigation throws, closing is never
    /// reached and the error goes to HandleTalvotixError.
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
    /// Only closes this screen; no request about the operation is made, so it keeps whatever
    /// pending state it had.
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
    /// Passes the signing screen a one-element list that holds this operation's id; this screen is
    /// not closed here.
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
    /// Back navigation does nothing but close this screen.
    /// </summary>
    public async override Task OnBackNavigation()
    {
        await _navigationService.Close(this);
    }
    #endregion
}
