/*
 * Loads and shows one pending multi-signature direct-debit receipt operation, then lets the user
 * sign it or open web banking. Initialize takes the pending item from the wizard input parameter
 * and passes it to LoadDetalleInfo. LoadDetalleInfo picks one of four manager detail calls by
 * operation type and copies the result into bindable properties. MappingDatosFirmantes numbers the
 * signed entries. Every property is a backing field written through SetProperty, so bound views
 * are notified of changes. Both commands are built lazily: signing navigates to the signing screen
 * with this operation's id, while the web banking command fetches a configured URL, opens it and
 * closes this screen.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using System.Linq;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Services;
using System.Threading;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Recibos;
using Newtonsoft.Json.Linq;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Detail screen for a pending multi-signature direct-debit receipt operation; it shows the
    /// receipt data, the signatures already given, and offers signing or opening web banking.
    /// </summary>
    public class MultiFirmaIndividualDomiciliacionReciboB2BDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualDomiciliacionReciboB2BDetalleViewModelArgs>
    {
        #region Constructor

        /// <summary>
        /// Has no body of its own, so all setup comes from the base wizard constructor and from
        /// Initialize.
        /// </summary>
        public MultiFirmaIndividualDomiciliacionReciboB2BDetalleViewModel() : base()
        {
        }

        #endregion

        #region "Métodos Wizard"

        /// <summary>
        /// The screen is closed through back navigation rather than a cancel cross.
        /// </summary>
        public override bool UsarAspaParaCancelar => false;

        /// <summary>
        /// Base initialisation runs first; any load failure goes to the shared error handler and
        /// IsBusy is cleared in every case.
        /// </summary>
        public override async Task Initialize()
        {
            // Awaited outside the try block, so a failure in base initialisation is not caught
            // here and IsBusy is never raised for it.
            await base.Initialize();
            try
            {
                // Raised before the title lookup and the detail call, so the busy state covers the
                // whole load.
                IsBusy = true;
                // The screen title is a localised text looked up by the key "Title".
                Title = GetLocalizedText(@"Title");

                // With no input parameter or no pending signature, nothing is loaded and every
                // field stays empty.
                var _firmaPendiente = InputParameter?.FirmaPendiente;

                if (_firmaPendiente != null)
                {
                    // Awaited inside the try block, so a failed service call, a malformed id or a
                    // null amount reaches the catch below instead of escaping Initialize.
                    await LoadDetalleInfo(_firmaPendiente);
                }
            }
            catch (Exception _exception)
            {
                // Called with only the exception, while both command handlers below also pass
                // false as a second argument.
                await HandleTalvotixError(_exception);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region "Metodos Privados"

        /// <summary>
        /// Chooses the detail call by operation type; DIG and MOV prefixes share a branch, and an
        /// unknown type leaves the screen empty.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // The manager is resolved on each load rather than injected.
            var _IDomiciliacionesRecibosManager = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosManager>();

            // The match is an exact, case-sensitive comparison against eight strings, two for each
            // detail call. There is no default branch, so any other value falls through silently.
            switch (_operacion.TipoOperacion)
            {
                case "DIG_Domiciliacion_Autorizacion_Recibo":
                case "MOV_Domiciliacion_Autorizacion_Recibo":
                    {
                        // Guid.Parse throws on a malformed IdOperacion, and that exception ends up
                        // in the error handler in Initialize.
                        var _detalle = await _IDomiciliacionesRecibosManager.AutorizacionReciboGetDetalleDomiciliaciones(Guid.Parse(_operacion.IdOperacion));

                        if (_detalle != null)
                        {
                            // Subtitulo and UsuarioCreador come from the list item passed in.
                            // Every other property comes from the service detail.
                            this.Subtitulo = _operacion.Subtitulo;
                            this.UsuarioCreador = _operacion.UsuarioCreador;
                            // Convert.ToDateTime uses the current culture for string input, so the
                            // shown date depends on the device locale and on what the service
                            // sends.
                            this.FechaOperacion = _detalle.FechaOperacion == null ? null : Convert.ToDateTime(_detalle.FechaOperacion).ToString("dd/MM/yyyy HH:mm");
                            this.Titular = _detalle.Titular;
                            this.ReferenciaDomiciliacion = _detalle.ReferenciaDomiciliacion;
                            this.Emisora = _detalle.Emisora;
                            this.ReferenciaMandato = _detalle.ReferenciaMandato;
                            // The charge account is shown only as returned by
                            // StringToShortOfuscadoCuentaConverter.OfuscarNumero, never as
                            // received from the service.
                            this.CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.CuentaCargo);
                            // The due date keeps only the day, while the operation date and the
                            // limit date also carry hours and minutes.
                            this.FechaVencimiento = _detalle.FechaVencimiento == null ? null : Convert.ToDateTime(_detalle.FechaVencimiento).ToString("dd/MM/yyyy");
                            // Importe.Value throws if the amount is null; the currency symbol is
                            // always euro.
                            this.Importe = new AmountViewModel(Convert.ToDouble(_detalle.Importe.Value), "€");
                            // NumReferencia takes the receipt reference, which is a separate value
                            // from the direct-debit and mandate references set above.
                            this.NumReferencia = _detalle.ReferenciaRecibo;
                            this.FechaLimite = _detalle.FechaHoraLimiteAutorizacion == null ? null : Convert.ToDateTime(_detalle.FechaHoraLimiteAutorizacion).ToString("dd/MM/yyyy HH:mm");
                            // Puts a space before every capital that is not at a word start, so
                            // "PendienteAutorizacion" becomes "Pendiente Autorizacion". A null
                            // status gives an empty string.
                            this.SituacionActual = Regex.Replace(_detalle.SituacionActualRecibo?.ToString() ?? string.Empty, "(\\B[A-Z])", " $1");

                            // Firmantes itself is not null-checked, only its DatosFirmantes list.
                            if (_detalle.Firmantes.DatosFirmantes != null)
                            {
                                // HayFirmasCompletadas is only ever set to true here, never reset,
                                // so it stays true after a reload with no signatures.
                                if (_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                                {
                                    this.HayFirmasCompletadas = true;
                                    // Only entries with Firmado true reach the mapper. With two
                                    // signers where only the second has signed, the list holds a
                                    // single item labelled "Firma 1".
                                    this.ListaFirmasCompletadas = MappingDatosFirmantes(_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                                }
                            }
                        }
                    }
                    // When _detalle is null, no property is touched, so the screen keeps whatever
                    // values it already had.
                    break;

                // Same field mapping as the authorisation branch, fed by the cancel-authorisation
                // detail call.
                case "DIG_Domiciliacion_Anula_Autoriz_Recibo":
                case "MOV_Domiciliacion_Anula_Autoriz_Recibo":
                    {
                        // IdOperacion is parsed the same way as in the authorisation branch. A
                        // change to the field mapping has to be repeated in all four branches to
                        // keep them alike.
                        var _detalle = await _IDomiciliacionesRecibosManager.GetDetalleOperacionAnulacionAutorizacionRecibo(Guid.Parse(_operacion.IdOperacion));

                        if (_detalle != null)
                        {
                            this.Subtitulo = _operacion.Subtitulo;
                            this.UsuarioCreador = _operacion.UsuarioCreador;
                            this.FechaOperacion = _detalle.FechaOperacion == null ? null : Convert.ToDateTime(_detalle.FechaOperacion).ToString("dd/MM/yyyy HH:mm");
                            this.Titular = _detalle.Titular;
                            this.ReferenciaDomiciliacion = _detalle.ReferenciaDomiciliacion;
                            this.Emisora = _detalle.Emisora;
                            this.ReferenciaMandato = _detalle.ReferenciaMandato;
                            this.CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.CuentaCargo);
                            this.FechaVencimiento = _detalle.FechaVencimiento == null ? null : Convert.ToDateTime(_detalle.FechaVencimiento).ToString("dd/MM/yyyy");
                            this.Importe = new AmountViewModel(Convert.ToDouble(_detalle.Importe.Value), "€");
                            this.NumReferencia = _detalle.ReferenciaRecibo;
                            this.FechaLimite = _detalle.FechaHoraLimiteAutorizacion == null ? null : Convert.ToDateTime(_detalle.FechaHoraLimiteAutorizacion).ToString("dd/MM/yyyy HH:mm");
                            this.SituacionActual = Regex.Replace(_detalle.SituacionActualRecibo?.ToString() ?? string.Empty, "(\\B[A-Z])", " $1");

                            if (_detalle.Firmantes.DatosFirmantes != null)
                            {
                                if (_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                                {
                                    this.HayFirmasCompletadas = true;
                                    this.ListaFirmasCompletadas = MappingDatosFirmantes(_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                                }
                            }
                        }
                    }
                    break;

                // Same field mapping again, fed by the rejection detail call.
                case "DIG_Domiciliacion_Rechazo_Recibo":
                case "MOV_Domiciliacion_Rechazo_Recibo":
                    {
                        // The rejection detail is read through the same member names as the other
                        // branches, so the copies below match them line for line.
                        var _detalle = await _IDomiciliacionesRecibosManager.GetDetalleOperacionRechazoReciboDomiciliaciones(Guid.Parse(_operacion.IdOperacion));

                        if (_detalle != null)
                        {
                            this.Subtitulo = _operacion.Subtitulo;
                            this.UsuarioCreador = _operacion.UsuarioCreador;
                            this.FechaOperacion = _detalle.FechaOperacion == null ? null : Convert.ToDateTime(_detalle.FechaOperacion).ToString("dd/MM/yyyy HH:mm");
                            this.Titular = _detalle.Titular;
                            this.ReferenciaDomiciliacion = _detalle.ReferenciaDomiciliacion;
                            this.Emisora = _detalle.Emisora;
                            this.ReferenciaMandato = _detalle.ReferenciaMandato;
                            this.CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.CuentaCargo);
                            this.FechaVencimiento = _detalle.FechaVencimiento == null ? null : Convert.ToDateTime(_detalle.FechaVencimiento).ToString("dd/MM/yyyy");
                            this.Importe = new AmountViewModel(Convert.ToDouble(_detalle.Importe.Value), "€");
                            this.NumReferencia = _detalle.ReferenciaRecibo;
                            this.FechaLimite = _detalle.FechaHoraLimiteAutorizacion == null ? null : Convert.ToDateTime(_detalle.FechaHoraLimiteAutorizacion).ToString("dd/MM/yyyy HH:mm");
                            this.SituacionActual = Regex.Replace(_detalle.SituacionActualRecibo?.ToString() ?? string.Empty, "(\\B[A-Z])", " $1");

                            if (_detalle.Firmantes.DatosFirmantes != null)
                            {
                                if (_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                                {
                                    this.HayFirmasCompletadas = true;
                                    this.ListaFirmasCompletadas = MappingDatosFirmantes(_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                                }
                            }
                        }
                    }
                    break;

                // Same field mapping again, fed by the cancel-rejection detail call.
                case "DIG_Domiciliacion_Anula_Rechazo_Recibo":
                case "MOV_Domiciliacion_Anula_Rechazo_Recibo":
                    {
                        // The cancel-rejection detail call closes the set of four. It also feeds
                        // the same property assignments and the same signed-entry filter.
                        var _detalle = await _IDomiciliacionesRecibosManager.AnulacionRechazoReciboGetDetalleDomiciliaciones(Guid.Parse(_operacion.IdOperacion));

                        if (_detalle != null)
                        {
                            this.Subtitulo = _operacion.Subtitulo;
                            this.UsuarioCreador = _operacion.UsuarioCreador;
                            this.FechaOperacion = _detalle.FechaOperacion == null ? null : Convert.ToDateTime(_detalle.FechaOperacion).ToString("dd/MM/yyyy HH:mm");
                            this.Titular = _detalle.Titular;
                            this.ReferenciaDomiciliacion = _detalle.ReferenciaDomiciliacion;
                            this.Emisora = _detalle.Emisora;
                            this.ReferenciaMandato = _detalle.ReferenciaMandato;
                            this.CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.CuentaCargo);
                            this.FechaVencimiento = _detalle.FechaVencimiento == null ? null : Convert.ToDateTime(_detalle.FechaVencimiento).ToString("dd/MM/yyyy");
                            this.Importe = new AmountViewModel(Convert.ToDouble(_detalle.Importe.Value), "€");
                            this.NumReferencia = _detalle.ReferenciaRecibo;
                            this.FechaLimite = _detalle.FechaHoraLimiteAutorizacion == null ? null : Convert.ToDateTime(_detalle.FechaHoraLimiteAutorizacion).ToString("dd/MM/yyyy HH:mm");
                            this.SituacionActual = Regex.Replace(_detalle.SituacionActualRecibo?.ToString() ?? string.Empty, "(\\B[A-Z])", " $1");

                            if (_detalle.Firmantes.DatosFirmantes != null)
                            {
                                if (_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                                {
                                    this.HayFirmasCompletadas = true;
                                    this.ListaFirmasCompletadas = MappingDatosFirmantes(_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Numbers the given signatures from one in the order the service returns them: three
        /// signers give "Firma 1", "Firma 2" and "Firma 3". The caller passes only signed entries,
        /// so unsigned ones take no number.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            // An empty sequence gives an empty list rather than null.
            List<DatosFirmasItemViewModel> _result = new List<DatosFirmasItemViewModel>();

            // The counter starts at zero and is incremented before each use, so the first entry is
            // numbered 1 and the last equals the count.
            int _auxfirma = 0;
            foreach (var item in _firmas)
            {
                ++_auxfirma;
                DatosFirmasItemViewModel _nuevoDato = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {_auxfirma}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };

                // Entries are added in enumeration order, so the numbering follows the order of
                // the filtered sequence.
                _result.Add(_nuevoDato);
            }

            return _result;
        }

        #endregion

        #region Miembros y propiedades públicas

        /// <summary>
        /// Like every property in this region, the setter only forwards to SetProperty. No input is
        /// validated or reformatted here, because LoadDetalleInfo formats values before assigning
        /// them.
        /// </summary>
        private string _subtitulo;
        public string Subtitulo
        {
            get => _subtitulo;
            set
            {
                SetProperty(ref _subtitulo, value);
            }
        }

        private string _usuarioCreador;
        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set
            {
                SetProperty(ref _usuarioCreador, value);
            }
        }

        /// <summary>
        /// Holds already formatted text rather than a DateTime. It is null when the service sends
        /// no operation date.
        /// </summary>
        private string _fechaOperacion;
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set
            {
                SetProperty(ref _fechaOperacion, value);
            }
        }

        private string _titular;
        public string Titular
        {
            get => _titular;
            set
            {
                SetProperty(ref _titular, value);
            }
        }

        private string _referenciaDomiciliacion;
        public string ReferenciaDomiciliacion
        {
            get => _referenciaDomiciliacion;
            set
            {
                SetProperty(ref _referenciaDomiciliacion, value);
            }
        }

        private string _emisora;
        public string Emisora
        {
            get => _emisora;
            set
            {
                SetProperty(ref _emisora, value);
            }
        }

        private string _referenciaMandato;
        public string ReferenciaMandato
        {
            get => _referenciaMandato;
            set
            {
                SetProperty(ref _referenciaMandato, value);
            }
        }

        /// <summary>
        /// Receives the masked account text, so the unmasked account number is not kept on this
        /// view model.
        /// </summary>
        private string _cuentaCargo;
        public string CuentaCargo
        {
            get => _cuentaCargo;
            set
            {
                SetProperty(ref _cuentaCargo, value);
            }
        }

        private string _fechaVencimiento;
        public string FechaVencimiento
        {
            get => _fechaVencimiento;
            set
            {
                SetProperty(ref _fechaVencimiento, value);
            }
        }

        /// <summary>
        /// Built in LoadDetalleInfo from the amount converted to double with a euro symbol. It
        /// stays null until a detail has loaded.
        /// </summary>
        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set
            {
                SetProperty(ref _importe, value);
            }
        }

        private string _numReferencia;
        public string NumReferencia
        {
            get => _numReferencia;
            set
            {
                SetProperty(ref _numReferencia, value);
            }
        }

        private string _fechaLimite;
        public string FechaLimite
        {
            get => _fechaLimite;
            set
            {
                SetProperty(ref _fechaLimite, value);
            }
        }

        /// <summary>
        /// Holds the receipt status with spaces inserted between words, or an empty string when the
        /// service gives no status.
        /// </summary>
        private string _situacionActual;
        public string SituacionActual
        {
            get => _situacionActual;
            set
            {
                SetProperty(ref _situacionActual, value);
            }
        }

        /// <summary>
        /// Starts false. An operation with no signed entries, or with a null DatosFirmantes list,
        /// leaves it false.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set
            {
                SetProperty(ref _hayFirmasCompletadas, value);
            }
        }

        /// <summary>
        /// Stays null unless at least one signed entry was found, so bound views see null rather
        /// than an empty list in that case.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set
            {
                SetProperty(ref _listaFirmasCompletadas, value);
            }
        }

        #endregion

        #region "Comandos"

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Created lazily on first access and reused after that; the last argument passed to the
        /// constructor is false.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand(), false));

        /// <summary>
        /// Opens the web banking base URL from configuration as an external target, then closes
        /// this screen.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The configuration manager is resolved at call time, the same way the detail
                // manager is in LoadDetalleInfo.
                var _configManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();

                // The URL is requested by resource key on every execution and is not cached
                // between taps.
                var _url = await _configManager.ObtenerRecurso("BancaWeb.Url.Base");

                // A null resource result throws here, before the screen is closed, and the error
                // handler takes it.
                Navigate(string.Empty, TipoAccion.ExternalWeb, _url.Recurso, string.Empty, false);

                // The detail screen is closed once the external navigation has been requested.
                await _navigationService.Close(this, default(CancellationToken));
            }
            catch (Exception _exception)
            {
                // Errors are passed on with false as the second argument, the same as in the
                // signing command.
                await HandleTalvotixError(_exception, false);
            }
        }

        /// <summary>
        /// Always returns true, so the web banking command is never disabled, even when the detail
        /// failed to load.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Built lazily in the same way as ConsultarBancaDigitalCommand, with the same false last
        /// argument.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand(), false));

        /// <summary>
        /// InputParameter.FirmaPendiente is read without a null check. A missing value throws
        /// inside the try block and goes to the error handler.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // Signing always goes through the list-based signing screen, here with just this
                // one operation id.
                var _inputParam = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };

                // No result is awaited back, and this screen is not closed. It stays underneath
                // the signing screen, unlike the web banking path, which closes it.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_inputParam, null, default(CancellationToken));
            }
            catch (Exception _exception)
            {
                await HandleTalvotixError(_exception, false);
            }
        }

        /// <summary>
        /// Always true, so signing is offered even when LoadDetalleInfo left every field empty.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Back only closes this screen, without any other step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            // Uses the same close call and default cancellation token as the web banking command,
            // without opening any other screen first.
            await _navigationService.Close(this, default(CancellationToken));
        }
    }
}
