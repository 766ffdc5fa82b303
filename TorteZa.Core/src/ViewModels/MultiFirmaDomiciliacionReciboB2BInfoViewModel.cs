/*
 * Shows the details of one pending operation that awaits signatures and lets the user sign it,
 * leave it, or open web banking. Initialize copies the signed flag from the navigation argument.
 * When a pending item is present, LoadDetalleInfo picks one of four manager detail calls by the
 * item's type code and copies the response into bindable properties. MappingDatosFirmantes turns
 * the signers marked as signed into numbered list items. The three commands either navigate to the
 * individual signing view, open the configured web address, or close the screen, and each sends
 * its errors to HandleTalvotixError.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Recibos;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using System.Text.RegularExpressions;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Receives a MultiFirmaDomiciliacionReciboB2BInfoViewModelArgs as InputParameter, whose
    /// FirmaPendiente supplies the operation id, type code, subtitle and creator shown here and
    /// passed on to signing.
    /// </summary>
    public class MultiFirmaDomiciliacionReciboB2BInfoViewModel : BaseWizardViewModel<MultiFirmaDomiciliacionReciboB2BInfoViewModelArgs>
    {
        #region Propiedades

        private bool _esOperacionFirmada;
        /// <summary>
        /// Copied once from the navigation argument in Initialize, and nothing in this class
        /// changes it afterwards.
        /// </summary>
        public bool EsOperacionFirmada
        {
            get { return _esOperacionFirmada; }
            set { SetProperty(ref _esOperacionFirmada, value); }
        }

        private string _subtitulo;
        public string Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value); }
        }

        private string _usuarioCreador;
        public string UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value); }
        }

        private string _fechaOperacion;
        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value); }
        }

        private string _titular;
        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }

        private string _referenciaDomiciliacion;
        public string ReferenciaDomiciliacion
        {
            get { return _referenciaDomiciliacion; }
            set { SetProperty(ref _referenciaDomiciliacion, value); }
        }

        private string _emisora;
        public string Emisora
        {
            get { return _emisora; }
            set { SetProperty(ref _emisora, value); }
        }

        private string _referenciaMandato;
        public string ReferenciaMandato
        {
            get { return _referenciaMandato; }
            set { SetProperty(ref _referenciaMandato, value); }
        }

        private string _cuentaCargo;
        public string CuentaCargo
        {
            get { return _cuentaCargo; }
            set { SetProperty(ref _cuentaCargo, value); }
        }

        private string _fechaVencimiento;
        public string FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { SetProperty(ref _fechaVencimiento, value); }
        }

        /// <summary>
        /// Stays null until a detail response is loaded; each case then builds it with the euro
        /// symbol.
        /// </summary>
        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }

        private string _numReferencia;
        public string NumReferencia
        {
            get { return _numReferencia; }
            set { SetProperty(ref _numReferencia, value); }
        }

        private string _fechaLimite;
        public string FechaLimite
        {
            get { return _fechaLimite; }
            set { SetProperty(ref _fechaLimite, value); }
        }

        /// <summary>
        /// Holds an empty string, not null, when the loaded response has no status, because of the
        /// fallback used when it is set.
        /// </summary>
        private string _situacionActual;
        public string SituacionActual
        {
            get { return _situacionActual; }
            set { SetProperty(ref _situacionActual, value); }
        }

        /// <summary>
        /// Set to true only when the loaded detail has at least one signer marked Firmado. Nothing
        /// here resets it, so it stays false when no one has signed, when the response is null, or
        /// when the type code is not recognised.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }

        /// <summary>
        /// Holds only signers marked Firmado, in response order, and stays null rather than empty
        /// when none have signed.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value); }
        }

        #endregion
        #region Membresías

        /// <summary>
        /// Returns false for this screen; what that flag changes is decided by the base class.
        /// </summary>
        public override bool UsarAspaParaCancelar
        {
            get
            {
                return false;
            }
        }

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Created lazily on first access and then reused. As with the other two commands, its
        /// CanExecute returns true, so nothing here disables it.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
            => _consultarBancaDigitalCommand ??= new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand);

        /// <summary>
        /// Resolves the web banking base address from configuration at tap time, navigates there,
        /// then closes this screen. Any failure, including the configuration lookup, goes to
        /// HandleTalvotixError and the screen stays open.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var configResponse = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, Models.TipoAccion.ExternalWeb, configResponse.Recurso);
                // The close is awaited only after Navigate returns, so an exception from Navigate
                // leaves this screen open as well.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand() => true;

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
            => _dejarPendienteCommand ??= new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), CanExecuteDejarPendienteCommand);

        /// <summary>
        /// Only closes the screen. No manager or service call about the operation is made here, so
        /// the operation is left as it was.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteDejarPendienteCommand() => true;

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
            => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand);

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // Wraps the single pending operation id in a one-element list, the shape the
                // signing view takes. This screen is not closed here.
                MultiFirmaIndividualFirmaViewModelArgs vmArgs = new() { Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion } };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(vmArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteFirmarCommand() => true;

        #endregion
        #region Constructor

        public MultiFirmaDomiciliacionReciboB2BInfoViewModel() { }

        #endregion
        #region Métodos de las operaciones

        /// <summary>
        /// base.Initialize is awaited before the try, so an exception from it is not routed to
        /// HandleTalvotixError by this method.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Stays true across the whole detail load and is cleared in finally, whether the
                // load succeeds or throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                EsOperacionFirmada = InputParameter.EsOperacionFirmada;
                var operacion = InputParameter?.FirmaPendiente;
                // With no pending item, no manager call is made and every detail property keeps
                // its default value.
                if (operacion != null)
                    await LoadDetalleInfo(operacion);
            }
            catch (Exception ex)
            {
                // Any exception from the detail load arrives here, including a parse failure of
                // IdOperacion or a failing manager call.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Chooses one of four manager detail calls by TipoOperacion, each case accepting both a
        /// DIG_ and a MOV_ prefixed code, and copies the same set of fields from whichever response
        /// comes back. Subtitulo and UsuarioCreador come from the list item, and everything else
        /// comes from the response. A null response or an unrecognised code leaves all properties
        /// as they were.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            var _manager = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosManager>();

            switch (_operacion.TipoOperacion)
            {
                case "DIG_Domiciliacion_Autorizacion_Recibo":
                case "MOV_Domiciliacion_Autorizacion_Recibo":
                    // IdOperacion is parsed with the Guid constructor, so a malformed string
                    // throws before the manager is called and ends the whole load.
                    GetDetalleOperacionAutorizacionReciboResponse responseAutorizar = await _manager.AutorizacionReciboGetDetalleDomiciliaciones(new Guid(_operacion.IdOperacion));
                    if (responseAutorizar != null)
                    {
                        Subtitulo = _operacion.Subtitulo;
                        UsuarioCreador = _operacion.UsuarioCreador;
                        // Optional dates become day/month/four-digit-year strings with 24-hour
                        // time. A missing date stays null rather than becoming an empty string.
                        FechaOperacion = responseAutorizar.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                        Titular = responseAutorizar.Titular;
                        ReferenciaDomiciliacion = responseAutorizar.ReferenciaDomiciliacion;
                        Emisora = responseAutorizar.Emisora;
                        ReferenciaMandato = responseAutorizar.ReferenciaMandato;
                        // Only the output of OfuscarNumero is bound; the raw account string from
                        // the response is not kept in any property.
                        CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(responseAutorizar.CuentaCargo);
                        FechaVencimiento = responseAutorizar.FechaVencimiento?.ToString("dd/MM/yyyy");
                        // The amount's Value is cast to double and paired with the euro symbol for
                        // display.
                        Importe = new AmountViewModel((double)responseAutorizar.Importe.Value, "€");
                        NumReferencia = responseAutorizar.ReferenciaRecibo;
                        FechaLimite = responseAutorizar.FechaHoraLimiteAutorizacion?.ToString("dd/MM/yyyy HH:mm");
                        // Splits a PascalCase status name into words by putting a space before
                        // each capital that is not at a word start. For example, "PendienteFirma"
                        // becomes "Pendiente Firma". A null status gives an empty string.
                        SituacionActual = Regex.Replace(responseAutorizar.SituacionActualRecibo?.ToString() ?? string.Empty, @"(\B[A-Z])", " $1");

                        // A null DatosFirmantes skips the whole signer block, so the flag and the
                        // list keep their earlier values.
                        if (responseAutorizar.Firmantes.DatosFirmantes != null)
                        {
                            // Any() decides the flag. For example, with three signers of whom the
                            // first and third have Firmado set, HayFirmasCompletadas becomes true
                            // and the list gets two items labelled Firma 1 and Firma 2.
                            if (responseAutorizar.Firmantes.DatosFirmantes.Where(_list => _list.Firmado)!= null
                                && responseAutorizar.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                            {
                                HayFirmasCompletadas = true;
                                // The filtered sequence is passed without being materialised.
                                // MappingDatosFirmantes enumerates it once while building the
                                // list.
                                ListaFirmasCompletadas = MappingDatosFirmantes(responseAutorizar.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                            }
                        }
                    }
                    break;

                case "DIG_Domiciliacion_Anula_Autoriz_Recibo":
                case "MOV_Domiciliacion_Anula_Autoriz_Recibo":
                    // Same field mapping as the first case, fed from
                    // GetDetalleOperacionAnulacionAutorizacionRecibo; only the manager method and
                    // the response type differ.
                    GetDetalleOperacionAnulacionAutorizacionReciboResponse responseAnulacionRecibo = await _manager.GetDetalleOperacionAnulacionAutorizacionRecibo(new Guid(_operacion.IdOperacion));
                    if (responseAnulacionRecibo != null)
                    {
                        Subtitulo = _operacion.Subtitulo;
                        UsuarioCreador = _operacion.UsuarioCreador;
                        FechaOperacion = responseAnulacionRecibo.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                        Titular = responseAnulacionRecibo.Titular;
                        ReferenciaDomiciliacion = responseAnulacionRecibo.ReferenciaDomiciliacion;
                        Emisora = responseAnulacionRecibo.Emisora;
                        ReferenciaMandato = responseAnulacionRecibo.ReferenciaMandato;
                        CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(responseAnulacionRecibo.CuentaCargo);
                        FechaVencimiento = responseAnulacionRecibo.FechaVencimiento?.ToString("dd/MM/yyyy");
                        Importe = new AmountViewModel((double)responseAnulacionRecibo.Importe.Value, "€");
                        NumReferencia = responseAnulacionRecibo.ReferenciaRecibo;
                        FechaLimite = responseAnulacionRecibo.FechaHoraLimiteAutorizacion?.ToString("dd/MM/yyyy HH:mm");
                        SituacionActual = Regex.Replace(responseAnulacionRecibo.SituacionActualRecibo?.ToString() ?? string.Empty, @"(\B[A-Z])", " $1");

                        if (responseAnulacionRecibo.Firmantes.DatosFirmantes != null)
                        {
                            if (responseAnulacionRecibo.Firmantes.DatosFirmantes.Where(_list => _list.Firmado) != null
                                && responseAnulacionRecibo.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                            {
                                HayFirmasCompletadas = true;
                                ListaFirmasCompletadas = MappingDatosFirmantes(responseAnulacionRecibo.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                            }
                        }
                    }
                    break;
                case "DIG_Domiciliacion_Rechazo_Recibo":
                case "MOV_Domiciliacion_Rechazo_Recibo":
                    // Same field mapping again, fed from the rechazo detail call with the same
                    // Guid parsing of IdOperacion.
                    GetDetalleOperacionRechazoReciboResponse responseRechazo = await _manager.GetDetalleOperacionRechazoReciboDomiciliaciones(new Guid(_operacion.IdOperacion));
                    if (responseRechazo != null)
                    {
                        Subtitulo = _operacion.Subtitulo;
                        UsuarioCreador = _operacion.UsuarioCreador;
                        FechaOperacion = responseRechazo.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                        Titular = responseRechazo.Titular;
                        ReferenciaDomiciliacion = responseRechazo.ReferenciaDomiciliacion;
                        Emisora = responseRechazo.Emisora;
                        ReferenciaMandato = responseRechazo.ReferenciaMandato;
                        CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(responseRechazo.CuentaCargo);
                        FechaVencimiento = responseRechazo.FechaVencimiento?.ToString("dd/MM/yyyy");
                        Importe = new AmountViewModel((double)responseRechazo.Importe.Value, "€");
                        NumReferencia = responseRechazo.ReferenciaRecibo;
                        FechaLimite = responseRechazo.FechaHoraLimiteAutorizacion?.ToString("dd/MM/yyyy HH:mm");
                        SituacionActual = Regex.Replace(responseRechazo.SituacionActualRecibo?.ToString() ?? string.Empty, @"(\B[A-Z])", " $1");

                        if (responseRechazo.Firmantes.DatosFirmantes != null)
                        {
                            if (responseRechazo.Firmantes.DatosFirmantes.Where(_list => _list.Firmado) != null
                                && responseRechazo.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                            {
                                HayFirmasCompletadas = true;
                                ListaFirmasCompletadas = MappingDatosFirmantes(responseRechazo.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                            }
                        }
                    }
                    break;
                case "DIG_Domiciliacion_Anula_Rechazo_Recibo":
                case "MOV_Domiciliacion_Anula_Rechazo_Recibo":
                    // Same field mapping once more, fed from
                    // AnulacionRechazoReciboGetDetalleDomiciliaciones; a null response leaves
                    // every property untouched.
                    GetDetalleOperacionAnulacionRechazoReciboResponse responseAnulacionRechazo = await _manager.AnulacionRechazoReciboGetDetalleDomiciliaciones(new Guid(_operacion.IdOperacion));
                    if (responseAnulacionRechazo != null)
                    {
                        Subtitulo = _operacion.Subtitulo;
                        UsuarioCreador = _operacion.UsuarioCreador;
                        FechaOperacion = responseAnulacionRechazo.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                        Titular = responseAnulacionRechazo.Titular;
                        ReferenciaDomiciliacion = responseAnulacionRechazo.ReferenciaDomiciliacion;
                        Emisora = responseAnulacionRechazo.Emisora;
                        ReferenciaMandato = responseAnulacionRechazo.ReferenciaMandato;
                        CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(responseAnulacionRechazo.CuentaCargo);
                        FechaVencimiento = responseAnulacionRechazo.FechaVencimiento?.ToString("dd/MM/yyyy");
                        Importe = new AmountViewModel((double)responseAnulacionRechazo.Importe.Value, "€");
                        NumReferencia = responseAnulacionRechazo.ReferenciaRecibo;
                        FechaLimite = responseAnulacionRechazo.FechaHoraLimiteAutorizacion?.ToString("dd/MM/yyyy HH:mm");
                        SituacionActual = Regex.Replace(responseAnulacionRechazo.SituacionActualRecibo?.ToString() ?? string.Empty, @"(\B[A-Z])", " $1");

                        if (responseAnulacionRechazo.Firmantes.DatosFirmantes != null)
                        {
                            if (responseAnulacionRechazo.Firmantes.DatosFirmantes.Where(_list => _list.Firmado) != null
                                && responseAnulacionRechazo.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                            {
                                HayFirmasCompletadas = true;
                                ListaFirmasCompletadas = MappingDatosFirmantes(responseAnulacionRechazo.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                            }
                        }
                    }
                    break;
                // Any other TipoOperacion loads nothing and raises no error, so the screen shows
                // the title and empty fields.
                default:
                    break;
            }
        }

        /// <summary>
        /// Numbers signers from 1 in the order the sequence yields them, so the labels follow the
        /// response order and not FechaFirma. Each item keeps the signer id and signing date as
        /// given. An empty sequence gives an empty list, not null.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> listaFirmantes = new List<DatosFirmasItemViewModel>();
            int i = 0;
            foreach (var firma in _firmas)
            {
                // Incremented before the item is built, so the first label is Firma 1 rather than
                // Firma 0.
                i++;
                var firmaItem = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {i}",
                    IdFirmante = firma.IdFirmante,
                    FechaCreacion = firma.FechaFirma
                };
                listaFirmantes.Add(firmaItem);
            }
            return listaFirmantes;
        }

        #endregion

        /// <summary>
        /// Back navigation just closes this view, without calling the base implementation.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
