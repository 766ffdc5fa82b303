/*
 * Shows the detail of a pending multi-signature card operation, which is either a financing or a
 * cancellation of a financing, and offers three actions: sign it, leave it pending, or open an
 * external web page. Initialize copies the signed flag from the navigation argument. When a
 * pending item is present, LoadDetalleInfo picks the detail call by operation type and fills the
 * bound properties from the response and from the item itself. Signers who have already signed are
 * turned into numbered display rows by MappingDatosFirmantes. The commands either close this
 * screen or navigate on to the signing screen for the operation id. Their errors go to
 * HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step whose InputParameter carries the pending signature item and whether the
    /// operation is already signed.
    /// </summary>
    public class MultiFirmaFinanciacionTarjetasInfoViewModel : BaseWizardViewModel<MultiFirmaFinanciacionTarjetasInfoViewModelArgs>
    {
        public override bool UsarAspaParaCancelar => false;
        #region Properties

        /// <summary>
        /// Set once in Initialize from the navigation argument and not changed afterwards.
        /// </summary>
        private bool _esOperacionFirmada;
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

        private string _concepto;
        public string Concepto
        {
            get { return _concepto; }
            set { SetProperty(ref _concepto, value); }
        }

        private string _titular;
        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }
        
        private string _productoOrigen;
        public string ProductoOrigen
        {
            get { return _productoOrigen; }
            set { SetProperty(ref _productoOrigen, value); }
        }

        private string _fechaOperacionOriginal;
        public string FechaOperacionOriginal
        {
            get { return _fechaOperacionOriginal; }
            set { SetProperty(ref _fechaOperacionOriginal, value); }
        }
        
        private AmountViewModel _interes;
        public AmountViewModel Interes
        {
            get { return _interes; }
            set { SetProperty(ref _interes, value); }
        }

        private string _tipoInteres;
        public string TipoInteres
        {
            get { return _tipoInteres; }
            set { SetProperty(ref _tipoInteres, value); }
        }

        /// <summary>
        /// Copied as-is from the detail, so a missing rate stays null rather than becoming zero.
        /// </summary>
        private decimal? _tasaAnualEquivalente;
        public decimal? TasaAnualEquivalente
        {
            get { return _tasaAnualEquivalente; }
            set { SetProperty(ref _tasaAnualEquivalente, value); }
        }

        /// <summary>
        /// Stays 0 until a detail response has been loaded.
        /// </summary>
        private int _numeroMeses;
        public int NumeroMeses
        {
            get { return _numeroMeses; }
            set { SetProperty(ref _numeroMeses, value); }
        }
        
        /// <summary>
        /// Set to false by the financing branch and true by the cancellation branch, so the view
        /// can tell the two kinds apart once a detail has loaded.
        /// </summary>
        private bool _esAnulacionFinanciacion;
        public bool EsAnulacionFinanciacion
        {
            get { return _esAnulacionFinanciacion; }
            set { SetProperty(ref _esAnulacionFinanciacion, value); }
        }
        
        /// <summary>
        /// Assigned only in the cancellation branch, and null when the detail carries no pending
        /// amount.
        /// </summary>
        private AmountViewModel _importePendiente;
        public AmountViewModel ImportePendiente
        {
            get { return _importePendiente; }
            set { SetProperty(ref _importePendiente, value); }
        }

        /// <summary>
        /// Formatted as date only (dd/MM/yyyy), unlike the other date fields, which include hours
        /// and minutes.
        /// </summary>
        private string _fechaCancelacion;
        public string FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { SetProperty(ref _fechaCancelacion, value); }
        }
        
        /// <summary>
        /// Only ever set to true, and only when at least one signer is marked Firmado; otherwise it
        /// stays false and ListaFirmasCompletadas stays null.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }

        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value); }
        }

        #endregion

        #region Commands

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                // Built lazily on first read and cached, so the view binds to the same command
                // instance on every read; the same pattern is used for the other two commands.
                _consultarBancaDigitalCommand = _consultarBancaDigitalCommand ??
                new MvxAsyncCommand(async () =>
                {
                    await ExecuteConsultarBancaDigitalCommand();
                    return;
                },
                () => CanExecuteConsultarBancaDigitalCommand());
                return _consultarBancaDigitalCommand;
            }
        }

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The manager is resolved from the IoC container at call time rather than being
                // held in a field.
                IConfiguracionManager configuracionManager = MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                ObtenerRecursoResponse recurso =
                    await configuracionManager.ObtenerRecurso("BancaWeb.Url.Base");
                // Opens the resource value as an external web page and then closes this screen; if
                // ObtenerRecurso throws, neither step runs and the error is handled below.
                Navigate(string.Empty, TipoAccion.ExternalWeb, recurso.Recurso);
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        
        /// <summary>
        /// Always returns true, so the command is never disabled.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }
        
        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                _dejarPendienteCommand = _dejarPendienteCommand ??
                new MvxAsyncCommand(async () =>
                {
                    await ExecuteDejarPendienteCommand();
                    return;
                },
                () => CanExecuteDejarPendienteCommand());
                return _dejarPendienteCommand;
            }
        }

        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                // Only closes this screen; no call is made on the operation itself.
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
                _firmarCommand = _firmarCommand ??
                                                 new MvxAsyncCommand(async () =>
                    {
                        await ExecuteFirmarCommand();
                        return;
                    },
                    () => CanExecuteFirmarCommand());
                return _firmarCommand;
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The single operation id is wrapped in a one-element list because the signing
                // screen takes a list of operations.
                var args = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = new List<string> {InputParameter.FirmaPendiente.IdOperacion}
                };
                // Unlike the other two commands, this one does not close this screen after
                // navigating.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(args);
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

        #region Constructor

        /// <summary>
        /// Empty constructor: the managers are resolved from the IoC container inside the methods
        /// that use them.
        /// </summary>
        public MultiFirmaFinanciacionTarjetasInfoViewModel()
        {

        }

        #endregion

        /// <summary>
        /// Base initialization runs before the try block, so an exception there is not handled by
        /// HandleTalvotixError below.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Reset in the finally block, so the busy state clears whether loading succeeds or
                // fails.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;
                
                // With no pending item, loading is skipped and every detail property keeps its
                // default value.
                var operacion = InputParameter?.FirmaPendiente;
                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
                }
            }
            catch (Exception ex)
            {
                // Load failures go to HandleTalvotixError with true, unlike the command handlers,
                // which pass false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Chooses the detail call by exact string match on TipoOperacion, with two accepted type
        /// values for financing and two for cancellation. Any other type loads nothing, and a null
        /// detail leaves all properties unchanged.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            var tarjetasFinanciacionManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetasFinanciacionManager>();
            if (_operacion.TipoOperacion == "DIG_Tarjeta_Financiacion" || _operacion.TipoOperacion == "MOV_Tarjeta_Financiacion")
            {
                // new Guid throws FormatException if IdOperacion is not a valid GUID; that
                // exception propagates to the catch in Initialize.
                var detalle = await tarjetasFinanciacionManager.GetDetalleFinanciacion(new Guid(_operacion.IdOperacion));
                if (detalle != null)
                {
                    EsAnulacionFinanciacion = false;
                    
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = detalle.DetalleOperacionFinanciacion.CreadaPorUsuario;
                    // FechaHora is nullable, so FechaOperacion becomes null when it is missing.
                    // Otherwise it is shown as day/month/year with 24-hour time.
                    FechaOperacion =
                    detalle.DetalleOperacionFinanciacion.FechaHora?.ToString("dd/MM/yyyy HH:mm");
                    Concepto = detalle.DetalleOperacionFinanciacion.Concepto;
                    Titular = detalle.DetalleOperacionFinanciacion.Titular;
                    // The amount and the origin card come from the pending list item, not from the
                    // detail response.
                    Importe = _operacion.ImporteAmount;
                    // The origin card number passes through OfuscarNumero before it is shown.
                    ProductoOrigen = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(_operacion.Origen);
                    FechaOperacionOriginal =
                    detalle.DetalleOperacionFinanciacion.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                    Interes = new AmountViewModel(detalle.DetalleOperacionFinanciacion.Interes.ToDouble(), "€");
                    // The localized InteresPorcentaje text is used as a format string, with
                    // TipoInteres inserted at its placeholder.
                    TipoInteres = string.Format(GetLocalizedText("InteresPorcentaje"), detalle.DetalleOperacionFinanciacion.TipoInteres.ToString());
                    TasaAnualEquivalente = detalle.DetalleOperacionFinanciacion.TasaAnualEquivalente;
                    NumeroMeses = detalle.DetalleOperacionFinanciacion.NumeroMeses;
                    // A null signer list skips this block, so no signature rows are shown.
                    if (detalle.DetalleOperacionFinanciacion.DatosFirma.DatosFirmantes != null)
                    {
                        var firmasCompletadas = detalle.DetalleOperacionFinanciacion.DatosFirma.DatosFirmantes
                            .Where(_list => _list.Firmado);
                        if (firmasCompletadas.Any())
                        {
                            HayFirmasCompletadas = true;
                            // Only signers marked Firmado are mapped, in the order the response
                            // lists them.
                            ListaFirmasCompletadas = MappingDatosFirmantes(detalle.DetalleOperacionFinanciacion.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "DIG_Tarjeta_Cancelar_Financiacion" || _operacion.TipoOperacion == "MOV_Tarjeta_Cancelar_Financiacion")
            {
                // Same flow as the financing branch, but it reads DetalleCancelarFinanciacion and
                // also fills the pending amount and the cancellation date.
                var detalle = await tarjetasFinanciacionManager.GetDetalleCancelarFinanciacion(new Guid(_operacion.IdOperacion));
                if (detalle != null)
                {
                    EsAnulacionFinanciacion = true;
                    
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = detalle.DetalleCancelarFinanciacion.CreadaPorUsuario;
                    FechaOperacion =
                    detalle.DetalleCancelarFinanciacion.FechaHora?.ToString("dd/MM/yyyy HH:mm");
                    Concepto = detalle.DetalleCancelarFinanciacion.Concepto;
                    Titular = detalle.DetalleCancelarFinanciacion.Titular;
                    Importe = _operacion.ImporteAmount;
                    ProductoOrigen = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(_operacion.Origen);
                    FechaOperacionOriginal =
                    detalle.DetalleCancelarFinanciacion.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                    Interes = new AmountViewModel(detalle.DetalleCancelarFinanciacion.Interes.ToDouble(), "€");
                    TipoInteres = string.Format(GetLocalizedText("InteresPorcentaje"), detalle.DetalleCancelarFinanciacion.TipoInteres.ToString());
                    TasaAnualEquivalente = detalle.DetalleCancelarFinanciacion.TasaAnualEquivalente;
                    NumeroMeses = detalle.DetalleCancelarFinanciacion.NumeroMeses;
                    // The nullable decimal is cast to double for AmountViewModel; when it has no
                    // value, ImportePendiente is set to null instead.
                    ImportePendiente = detalle.DetalleCancelarFinanciacion.ImportePendiente!=null ? new AmountViewModel((double)detalle.DetalleCancelarFinanciacion.ImportePendiente.Value, "€") : null;
                    FechaCancelacion = detalle.DetalleCancelarFinanciacion.FechaCancelacion?.ToString("dd/MM/yyyy");
                    
                    if (detalle.DetalleCancelarFinanciacion.DatosFirma.DatosFirmantes != null)
                    {
                        var firmasCompletadas = detalle.DetalleCancelarFinanciacion.DatosFirma.DatosFirmantes
                            .Where(_list => _list.Firmado);
                        if (firmasCompletadas.Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(detalle.DetalleCancelarFinanciacion.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds display rows numbered from 1 in enumeration order. For example, three signed
        /// entries give "Firma 1", "Firma 2" and "Firma 3", each with its signer id and signing
        /// date. An empty input yields an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            var listaFirmasCompletadas = new List<DatosFirmasItemViewModel>();
            var numFirma = 0;
            foreach (var firma in _firmas)
            {
                // Incremented before use, so the first row is numbered 1 rather than 0.
                numFirma++;
                var datosFirmasItemViewModel = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {numFirma}",
                    IdFirmante = firma.IdFirmante,
                    FechaCreacion = firma.FechaFirma
                };
                listaFirmasCompletadas.Add(datosFirmasItemViewModel);
            }

            return listaFirmasCompletadas;
        }

        /// <summary>
        /// Back navigation closes this screen directly.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
