/*
 * Shows the detail of a pending multi-signature certificate request and lets the user sign it,
 * leave it pending, or open web banking. Initialize reads the pending item from the wizard input,
 * sets the title and calls LoadDetalleInfo. LoadDetalleInfo fetches the certificate detail by the
 * item's operation id and fills the bindable properties for ownership or balance certificates.
 * Signers who have already signed are numbered into ListaFirmasCompletadas by
 * MappingDatosFirmantes. The commands hand off to other screens through the navigation service,
 * reading the same InputParameter item that Initialize used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using Microsoft.Maui.ApplicationModel;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaSolicitudCertificadosInfoViewModel : BaseWizardViewModel<MultiFirmaSolicitudCertificadosInfoViewModelArgs>
    {
        public override bool UsarAspaParaCancelar => false;
        public MultiFirmaSolicitudCertificadosInfoViewModel()
        {

        }

        /// <summary>
        /// The base initialization runs first so that InputParameter is available. IsBusy stays
        /// true for the whole load and is cleared in finally on both success and failure. Any
        /// exception thrown by LoadDetalleInfo is caught here and handed to HandleTalvotixError
        /// with true. That includes a malformed operation id, a failed service call or a missing
        /// date value.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                EsOperacionFirmada = InputParameter.EsOperacionFirmada;
                var _firma = InputParameter?.FirmaPendiente;
                // The pending item's own title wins; the localized "Title" text is used only when
                // the item or its Titulo is null.
                Title = _firma?.Titulo ?? GetLocalizedText("Title");
                // Without a pending item no detail is requested, and every detail property keeps
                // its default.
                if (_firma is not null)
                {
                    await LoadDetalleInfo(_firma);
                }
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

        /// <summary>
        /// Only two certificate types fill the screen: Titularidad and Saldo. A null result or any
        /// other type leaves all detail properties unset. The Saldo branch sets the same fields as
        /// Titularidad, plus the balance amount, the balance query date and EsCertificadoSaldo.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // Guid.Parse throws FormatException when IdOperacion is not a GUID. The manager is
            // resolved from the IoC container on each call rather than held in a field.
            var _resultado = await MvvmCross.Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>().ObtenerDetalleCertificadoCuenta(Guid.Parse(_operacion.IdOperacion));
            if (_resultado is not null)
            {
                // Only a nonzero commission gets the localized "MasIVA" suffix. A commission of 0
                // gives an empty suffix, so ImporteComision shows just the formatted amount. A
                // commission of 2.5 shows the AmountViewModel text for 2.5 € followed by the
                // localized suffix.
                string iva = _resultado.Comision == 0 ? "" : GetLocalizedText("MasIVA"); //Mas Iva
                if (_resultado.TipoCertificado == TipoCertificadoEnum.Titularidad)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = _resultado.NombreCreador;
                    // FechaCreacion is nullable here, and .Value throws when it is null. The
                    // exception reaches Initialize's catch, leaving the properties already set in
                    // place.
                    FechaOperacion = _resultado.FechaCreacion.Value.ToString("dd/MM/yyyy HH:mm");
                    // Titular is filled from NombreCreador, the same value given to
                    // UsuarioCreador.
                    Titular = _resultado.NombreCreador;
                    Idioma = _resultado.IdiomaDescripcion;
                    CuentaCertificado = _resultado.Cuenta.OfuscarNumero();
                    CuentaCargo = _resultado.CuentaCargo.OfuscarNumero();
                    ImporteComision = new AmountViewModel(_resultado.Comision.ToDouble(), "€").ToString() + iva;
                    if (_resultado.DatosFirma.DatosFirmantes is not null)
                    {
                        // Only signers with Firmado exactly true count. False or null entries are
                        // skipped. If none qualify, HayFirmasCompletadas stays false and
                        // ListaFirmasCompletadas stays unassigned.
                        if (_resultado.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado is true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_resultado.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado is true));
                        }
                    }

                }
                else if (_resultado.TipoCertificado == TipoCertificadoEnum.Saldo)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = _resultado.NombreCreador;
                    FechaOperacion = _resultado.FechaCreacion.Value.ToString("dd/MM/yyyy HH:mm");
                    Titular = _resultado.NombreCreador;
                    Idioma = _resultado.IdiomaDescripcion;
                    CuentaCertificado = _resultado.Cuenta.OfuscarNumero();
                    CuentaCargo = _resultado.CuentaCargo.OfuscarNumero();
                    SaldoFechaConsulta = new AmountViewModel(Convert.ToDouble(_resultado.Saldo), "€");
                    // Only the date part is shown for the balance query date, while the creation
                    // date also carries hours and minutes.
                    FechaConsultaSaldo = _resultado.FechaConsultaSaldo.Value.ToString("dd/MM/yyyy");
                    ImporteComision = new AmountViewModel(_resultado.Comision.ToDouble(), "€").ToString() + iva;
                    EsCertificadoSaldo = true;
                    if (_resultado.DatosFirma.DatosFirmantes is not null)
                    {
                        if (_resultado.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado is true).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_resultado.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado is true));
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Labels follow enumeration order starting at 1. Three signed entries become "Firma 1",
        /// "Firma 2" and "Firma 3", each carrying the signer id and signing date. An empty sequence
        /// returns an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            int c = 0; // contador
            var _result = new List<DatosFirmasItemViewModel>();
            foreach (var item in _firmas)
            {
                c++;
                var _firma = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {c}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };
                _result.Add(_firma);
            }
            return _result;
        }

        #region Observable

        #region EsOperacionFirmada
        private bool _esOperacionFirmada;
        /// <summary>
        /// Copied from the input in Initialize. It is only exposed for binding and is not used by
        /// any logic in this class.
        /// </summary>
        public bool EsOperacionFirmada
        {
            get { return _esOperacionFirmada; }
            set { SetProperty(ref _esOperacionFirmada, value); }
        }
        #endregion

        #region EsCertificadoSaldo
        private bool _esCertificadoSaldo;
        /// <summary>
        /// Set to true only in the Saldo branch, so the view can tell balance certificates from
        /// ownership ones.
        /// </summary>
        public bool EsCertificadoSaldo
        {
            get { return _esCertificadoSaldo; }
            set { SetProperty(ref _esCertificadoSaldo, value); }
        }
        #endregion

        #region Subtitulo
        private string? _subtitulo;
        public string? Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value); }
        }
        #endregion

        #region UsuarioCreador
        private string? _usuarioCreador;
        public string? UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value); }
        }
        #endregion

        #region FechaOperacion
        private string? _fechaOperacion;
        public string? FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value); }
        }
        #endregion

        #region Titular
        private string? _titular;
        public string? Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }
        #endregion

        #region Fiador
        private string? _fiador;
        public string? Fiador
        {
            get { return _fiador; }
            set { SetProperty(ref _fiador, value); }
        }
        #endregion

        #region Usufructuario
        private string? _usufructuario;
        public string? Usufructuario
        {
            get { return _usufructuario; }
            set { SetProperty(ref _usufructuario, value); }
        }
        #endregion

        #region CuentaCargo
        private string? _cuentaCargo;
        public string? CuentaCargo
        {
            get { return _cuentaCargo; }
            set { SetProperty(ref _cuentaCargo, value); }
        }
        #endregion

        #region CuentaCertificado
        private string? _cuentaCertificado;
        public string? CuentaCertificado
        {
            get { return _cuentaCertificado; }
            set { SetProperty(ref _cuentaCertificado, value); }
        }
        #endregion

        #region ImporteComision
        private string? _importeComision;
        public string? ImporteComision
        {
            get { return _importeComision; }
            set { SetProperty(ref _importeComision, value); }
        }
        #endregion

        #region SaldoFechaConsulta
        private AmountViewModel? _saldoFechaConsulta;
        public AmountViewModel? SaldoFechaConsulta
        {
            get { return _saldoFechaConsulta; }
            set { SetProperty(ref _saldoFechaConsulta, value); }
        }
        #endregion

        #region FechaConsultaSaldo
        private string? _fechaConsultaSaldo;
        public string? FechaConsultaSaldo
        {
            get { return _fechaConsultaSaldo; }
            set { SetProperty(ref _fechaConsultaSaldo, value); }
        }
        #endregion

        #region Idioma
        private string? _idioma;
        public string? Idioma
        {
            get { return _idioma; }
            set { SetProperty(ref _idioma, value); }
        }
        #endregion

        #region HayFirmasCompletadas
        private bool _hayFirmasCompletadas;
        /// <summary>
        /// True only when at least one signer has Firmado set, and then ListaFirmasCompletadas
        /// holds those signers.
        /// </summary>
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }
        #endregion

        #region ListaFirmasCompletadas
        private List<DatosFirmasItemViewModel>? _listaFirmasCompletadas;
        /// <summary>
        /// Replaced as a whole list rather than mutated, so the SetProperty change notification is
        /// what refreshes the bound view.
        /// </summary>
        public List<DatosFirmasItemViewModel>? ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value); }
        }
        #endregion

        #region Comandos

        #region ConsultarBancaDigitalCommand
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// The command is created on the first get and cached in the backing field, so every later
        /// binding gets the same instance.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                return _consultarBancaDigitalCommand
                    ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(
                    async () => await ExecuteConsultarBancaDigitalCommand(),
                    () => CanExecuteConsultarBancaDigitalCommand()));
            }
        }
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The web banking base address comes from the configuration resource keyed
                // "BancaWeb.Url.Base". It is opened as an external web action, and this view model
                // is then closed.
                var _recurso = await MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, TipoAccion.ExternalWeb, _recurso.Recurso);
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always executable; the same holds for the other two commands.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }
        #endregion

        #region DejarPendienteCommand
        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                return _dejarPendienteCommand
                    ?? (_dejarPendienteCommand = new MvxAsyncCommand(
                    async () => await ExecuteDejarPendienteCommand(),
                    () => CanExecuteDejarPendienteCommand()));
            }
        }

        /// <summary>
        /// The confirmation screen gets the pending item's expiry date and is told it is a
        /// multi-signature flow with no error. This screen stays open underneath.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {

                DejarPendienteCertificadoConfirmacionViewModelArgs _args = new()
                {
                    HasError = false,
                    FechaCaducidad = InputParameter.FirmaPendiente.FechaCaducidad,
                    EsMultifirma = true
                };
                await _navigationService.Navigate<DejarPendienteCertificadoConfirmacionViewModel, DejarPendienteCertificadoConfirmacionViewModelArgs>(_args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }
        #endregion

        #region FirmarPendientesCommand
        private IMvxAsyncCommand _firmarPendientesCommand;
        public IMvxAsyncCommand FirmarPendientesCommand
        {
            get
            {
                return _firmarPendientesCommand
                    ?? (_firmarPendientesCommand = new MvxAsyncCommand(
                    async () => await ExecuteFirmarPendientesCommand(),
                    () => CanExecuteFirmarPendientesCommand()));
            }
        }

        private async Task ExecuteFirmarPendientesCommand()
        {
            try
            {
                // Signing is started for this one operation only, passed as a single-element list
                // of its id.
                MultiFirmaIndividualFirmaViewModelArgs _args = new()
                {
                    Operaciones = new List<string>()
                        {
                            InputParameter.FirmaPendiente.IdOperacion
                        }
                };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteFirmarPendientesCommand()
        {
            return true;
        }
        #endregion

        #endregion

        #endregion


        /// <summary>
        /// Back navigation simply closes this view model and does not return any result to the
        /// caller.
        /// </summary>
        public override async Task OnBackNavigation()
        {

            await _navigationService.Close(this);
        }
    }
}
