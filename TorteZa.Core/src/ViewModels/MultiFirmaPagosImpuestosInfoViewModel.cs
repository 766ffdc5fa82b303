/*
 * Shows the details of one pending multi-signature tax payment and offers three commands: sign,
 * leave pending, or open online banking. Initialize copies the signed flag from the input
 * arguments. LoadDetalleInfo then picks one of three detail requests from the operation's type
 * code and fills the bindable properties from the response, plus the subtitle and amount of the
 * list item. It sets at most one of EsPagoAEAT, EsPagoSS or EsPagoTTR, which tells the view which
 * layout to show. Firmar passes the same operation id to the individual signing screen, and the
 * other two commands close this view.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// InputParameter is typed by the generic argument and supplies FirmaPendiente and
/// EsOperacionFirmada, the only two inputs this view model reads.
/// </summary>
public class MultiFirmaPagosImpuestosInfoViewModel : BaseWizardViewModel<MultiFirmaPagosImpuestosInfoViewModelArgs>
{
    #region Atributos

    public override bool UsarAspaParaCancelar => false;

    private bool _esOperacionFirmada;
    private bool _esPagoAEAT;
    private bool _esPagoSS;
    private bool _esPagoTTR;
    private string _subtitulo;
    private string _tipoImpuesto;
    private string _nif;
    private string _numJustificante;
    private string _ejercicio;
    private string _modelo;
    private string _nrc;
    private string _usuarioCreador;
    private string _numeroExpediente;
    private string _datoEspecifico;
    private string _fechaOperacion;
    private string _fechaDevengo;
    private string _titular;
    private string _cuentaCargo;
    private AmountViewModel _importe;
    private string _emisora;
    private string _referencia;
    private string _identificacion;
    /// <summary>
    /// Starts as the literal "No", not localized text, and only the TTR branch replaces it with a
    /// localized Si/No, so AEAT and SS payments keep this literal.
    /// </summary>
    private string _hayDomiciliacion = "No";
    private bool _hayFirmasCompletadas;
    /// <summary>
    /// Stays null unless the loaded operation has at least one completed signature.
    /// </summary>
    private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

    private IMvxAsyncCommand _consultarBancaDigitalCommand;
    private IMvxAsyncCommand _dejarPendienteCommand;
    private IMvxAsyncCommand _firmarCommand;

    #endregion

    #region Constructor

    public MultiFirmaPagosImpuestosInfoViewModel()
    {
    }

    /// <summary>
    /// The base initialization runs first, then the detail load under IsBusy. Any failure,
    /// including a malformed operation id, goes to HandleTalvotixError with its second argument set
    /// to true, and the finally block always clears IsBusy.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // The flag is copied before the detail request, so it is already set even if loading
            // fails.
            EsOperacionFirmada = InputParameter.EsOperacionFirmada;

            // The pattern match skips loading when FirmaPendiente is null or of another type,
            // leaving every field at its default.
            if (InputParameter?.FirmaPendiente is FirmasPendientesItemViewModel _operacion)
            {

                await LoadDetalleInfo(_operacion);

            }
        }
        catch (Exception _ex)
        {
            await HandleTalvotixError(_ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Chooses a branch by comparing the type code exactly against the MOV_ and DIG_ variants of
    /// the AEAT, SS and TTR codes. Any other code, or a null response, loads nothing and sets no
    /// EsPago flag. Subtitulo and Importe come from the list item rather than the response.
    /// </summary>
    private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
    {
        if (_operacion.TipoOperacion == "MOV_PagoAEAT" ||
                   _operacion.TipoOperacion == "DIG_PagoAEAT")
        {
            // new Guid throws FormatException if IdOperacion is not a GUID string; Initialize
            // catches it and reports it through HandleTalvotixError.
            GetDetallePagoAEATResponse respuesta = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetDetalleOperacionAEAT(new Guid(_operacion.IdOperacion));
            if (respuesta is not null)
            {
                EsPagoAEAT = true;
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = respuesta.Ordenante;
                // Formatted as day/month/year with 24-hour time. Unlike the SS and TTR branches,
                // no null check is applied here.
                FechaOperacion = respuesta.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                // Titular and UsuarioCreador are both taken from Ordenante.
                Titular = respuesta.Ordenante;
                Importe = _operacion.ImporteAmount;
                TipoImpuesto = GetLocalizedText("TipoAEAT");
                NIF = respuesta.NIFContribuyente;
                NumJustificante = respuesta.NumeroJustificante;
                Ejercicio = respuesta.Ejercicio;
                // C# concatenation turns a null part into an empty string, so if both parts are
                // missing the result is just " - ".
                Modelo = respuesta.Modelo + " - " + respuesta.DenominacionImpuesto;
                NRC = respuesta.Nrc;
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(respuesta.CuentaCargo);

                // A signer is listed only when Firmado is true. If none has signed,
                // HayFirmasCompletadas stays false and the list stays null. DatosFirma itself is
                // dereferenced without a check.
                if (respuesta.DatosFirma.DatosFirmantes != null)
                {
                    if (respuesta.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(respuesta.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }

        }
        else if (_operacion.TipoOperacion == "MOV_PagoSS" ||
            _operacion.TipoOperacion == "DIG_PagoSS")
        {
            GetDetallePagoSeguridadSocialImpuestoResponse respuesta = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetDetallePagoSeguridadSocial(new Guid(_operacion.IdOperacion));
            if (respuesta is not null)
            {
                EsPagoSS = true;
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = respuesta.Ordenante;
                // FechaCreacion is nullable here, and the null-conditional call yields a null
                // string when it has no value.
                FechaOperacion = respuesta.FechaCreacion?.ToString("dd/MM/yyyy HH:mm");
                Titular = respuesta.Ordenante;
                Importe = _operacion.ImporteAmount;
                TipoImpuesto = GetLocalizedText("TipoSS");
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(respuesta.CuentaCargo);
                Emisora = respuesta.Emisora;
                Referencia = respuesta.Referencia;
                // For SS payments, Identificacion comes from the response's Identificacion field,
                // while TTR fills it from Justificante.
                Identificacion = respuesta.Identificacion;

                if (respuesta.DatosFirma.DatosFirmantes != null)
                {
                    if (respuesta.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(respuesta.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }
        else if (_operacion.TipoOperacion == "MOV_PagoTTR" ||
            _operacion.TipoOperacion == "DIG_PagoTTR")
        {
            GetDetallePagoTasasTributosRecibosImpuestoResponse respuesta = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetDetallePagoTasasTributosRecibos(new Guid(_operacion.IdOperacion));
            if (respuesta is not null)
            {
                EsPagoTTR = true;
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = respuesta.Ordenante;
                FechaOperacion = respuesta.FechaCreacion?.ToString("dd/MM/yyyy HH:mm");
                Titular = respuesta.Ordenante;
                Importe = _operacion.ImporteAmount;
                TipoImpuesto = GetLocalizedText("TipoTTR");
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(respuesta.CuentaCargo);
                Referencia = respuesta.Referencia;
                Emisora = respuesta.Emisora;
                Identificacion = respuesta.Justificante;
                // FechaDevengo is filled only for TTR payments and stays null for the other two
                // types.
                FechaDevengo = respuesta.FechaDevengo?.ToString("dd/MM/yyyy HH:mm");
                NIF = respuesta.NifCif;
                NumeroExpediente = respuesta.NumeroExpediente;
                DatoEspecifico = respuesta.DatoEspecifico;
                // EsDomiciliado is compared with true, so a null value is shown as "No" as well as
                // false.
                HayDomiciliacion = respuesta.EsDomiciliado == true ? GetLocalizedSharedText("Si") : GetLocalizedSharedText("No");

                // TTR responses carry their signers in DatosFirmaV2 rather than DatosFirma, but
                // the filtering and mapping are the same.
                if (respuesta.DatosFirmaV2.DatosFirmantes != null)
                {
                    if (respuesta.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(respuesta.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Numbers the signers in enumeration order, starting at one. For example, two signed entries
    /// become "Firma 1" and "Firma 2" with their signer ids and signature dates. An empty sequence
    /// gives an empty list, and the label text is not localized.
    /// </summary>
    private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
    {
        List<DatosFirmasItemViewModel> _retorno = new List<DatosFirmasItemViewModel>();
        var _num = 0;
        foreach (var item in _firmas)
        {
            _num++;
            var _item = new DatosFirmasItemViewModel()
            {
                NumFirma = $"Firma {_num}",
                IdFirmante = item.IdFirmante,
                FechaCreacion = item.FechaFirma
            };
            _retorno.Add(_item);
        }
        return _retorno;
    }


    #endregion

    #region Propiedades

    public bool EsOperacionFirmada
    {
        get => _esOperacionFirmada;
        set => SetProperty(ref _esOperacionFirmada, value);
    }

    public bool EsPagoAEAT
    {
        get => _esPagoAEAT;
        set => SetProperty(ref _esPagoAEAT, value);
    }

    public bool EsPagoSS
    {
        get => _esPagoSS;
        set => SetProperty(ref _esPagoSS, value);
    }

    public bool EsPagoTTR
    {
        get => _esPagoTTR;
        set => SetProperty(ref _esPagoTTR, value);
    }

    public string Subtitulo
    {
        get => _subtitulo;
        set => SetProperty(ref _subtitulo, value);
    }

    public string TipoImpuesto
    {
        get => _tipoImpuesto;
        set => SetProperty(ref _tipoImpuesto, value);
    }

    public string NIF
    {
        get => _nif;
        set => SetProperty(ref _nif, value);
    }

    public string NumJustificante
    {
        get => _numJustificante;
        set => SetProperty(ref _numJustificante, value);
    }

    public string Ejercicio
    {
        get => _ejercicio;
        set => SetProperty(ref _ejercicio, value);
    }

    public string Modelo
    {
        get => _modelo;
        set => SetProperty(ref _modelo, value);
    }

    public string NRC
    {
        get => _nrc;
        set => SetProperty(ref _nrc, value);
    }

    public string UsuarioCreador
    {
        get => _usuarioCreador;
        set => SetProperty(ref _usuarioCreador, value);
    }

    public string NumeroExpediente
    {
        get => _numeroExpediente;
        set => SetProperty(ref _numeroExpediente, value);
    }

    public string DatoEspecifico
    {
        get => _datoEspecifico;
        set => SetProperty(ref _datoEspecifico, value);
    }

    public string FechaOperacion
    {
        get => _fechaOperacion;
        set => SetProperty(ref _fechaOperacion, value);
    }

    public string FechaDevengo
    {
        get => _fechaDevengo;
        set => SetProperty(ref _fechaDevengo, value);
    }

    public string Titular
    {
        get => _titular;
        set => SetProperty(ref _titular, value);
    }

    public string CuentaCargo
    {
        get => _cuentaCargo;
        set => SetProperty(ref _cuentaCargo, value);
    }

    public AmountViewModel Importe
    {
        get => _importe;
        set => SetProperty(ref _importe, value);
    }

    public string Emisora
    {
        get => _emisora;
        set => SetProperty(ref _emisora, value);
    }

    public string Referencia
    {
        get => _referencia;
        set => SetProperty(ref _referencia, value);
    }

    public string Identificacion
    {
        get => _identificacion;
        set => SetProperty(ref _identificacion, value);
    }

    public bool HayFirmasCompletadas
    {
        get => _hayFirmasCompletadas;
        set => SetProperty(ref _hayFirmasCompletadas, value);
    }

    public string HayDomiciliacion
    {
        get => _hayDomiciliacion;
        set => SetProperty(ref _hayDomiciliacion, value);
    }

    public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
    {
        get => _listaFirmasCompletadas;
        set => SetProperty(ref _listaFirmasCompletadas, value);
    }

    #endregion

    #region Comandos

    public IMvxAsyncCommand ConsultarBancaDigitalCommand
    {
        get
        {
            // The command is created on first access and reused afterwards.
            // allowConcurrentExecutions false stops a second tap from starting another run while
            // one is still in progress.
            return _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(
                async () => { await ExecuteConsultarBancaDigitalCommand(); },
                () => CanExecuteConsultarBancaDigitalCommand(),
                allowConcurrentExecutions: false
                ));
        }
    }

    private async Task ExecuteConsultarBancaDigitalCommand()
    {
        try
        {
            // The configuration manager looks up the base web banking address under this key. If
            // the lookup throws, no navigation happens and the error is reported.
            ObtenerRecursoResponse recurso = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
            Navigate(string.Empty, TipoAccion.ExternalWeb, recurso.Recurso);
            // This view closes only after the external web navigation has been requested.
            await _navigationService.Close(this);
        }
        catch (Exception _ex)
        {
            await HandleTalvotixError(_ex);
        }

    }

    /// <summary>
    /// Always returns true, so the button's enabled state never depends on the view model.
    /// </summary>
    private bool CanExecuteConsultarBancaDigitalCommand()
    {
        return true;
    }

    public IMvxAsyncCommand DejarPendienteCommand
    {
        get
        {
            return _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(
                async () => { await ExecuteDejarPendienteCommand(); },
                () => CanExecuteDejarPendienteCommand(),
                allowConcurrentExecutions: false
                ));
        }
    }

    /// <summary>
    /// Closes the view without sending anything, so the operation keeps its pending state.
    /// </summary>
    private async Task ExecuteDejarPendienteCommand()
    {
        try
        {
            await _navigationService.Close(this);
        }
        catch (Exception _ex)
        {
            await HandleTalvotixError(_ex);
        }
    }

    private bool CanExecuteDejarPendienteCommand()
    {
        return true;
    }

    public IMvxAsyncCommand FirmarCommand
    {
        get
        {
            // Built lazily and guarded against concurrent runs, like the other commands.
            return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
                async () => { await ExecuteFirmarCommand(); },
                () => CanExecuteFirmarCommand(),
                allowConcurrentExecutions: false
                ));
        }
    }

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            // Wraps the single operation id in a one-element list, as the signing screen takes a
            // list of operations. This view is not closed, so it stays in the back stack. A null
            // FirmaPendiente throws here and the exception is reported.
            await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(new MultiFirmaIndividualFirmaViewModelArgs() { Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion } });
        }
        catch (Exception _ex)
        {
            await HandleTalvotixError(_ex);
        }
    }

    private bool CanExecuteFirmarCommand()
    {
        return true;
    }

    #endregion

    #region Métodos

    /// <summary>
    /// Back navigation simply closes this view, just like leaving the operation pending.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await _navigationService.Close(this);
    }

    #endregion
}
