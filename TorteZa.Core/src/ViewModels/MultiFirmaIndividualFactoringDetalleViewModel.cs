/*
 * Shows the detail of one pending factoring operation so a signer can review it, then go on to the
 * signing flow or leave for web banking. Initialize takes the pending item from InputParameter.
 * LoadDetalleInfo then resolves IFactoringManager and fills the bindable properties from a
 * disposición or an anticipo response, chosen by TipoOperacion, and MappingDatosFirmantes turns
 * the signers who have already signed into numbered rows. RegistrarResumenFirmaIndividualFlat
 * records the analytics state afterwards; it reads Subtitulo, so it must run after loading.
 * FirmarCommand later hands the _flat object built in Initialize to the signing screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Factoring;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualFactoringDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualFactoringDetalleViewModelArgs>
    {
        #region Variables
        /// <summary>
        /// Analytics process data, null until Initialize runs. Initialize creates it with
        /// ProcessOrigin "dashboard", RegistrarResumenFirmaIndividualFlat completes it and
        /// FirmarCommand forwards it.
        /// </summary>
        private PropiedadesFlat _flat;
        public override bool UsarAspaParaCancelar => false;

        #region Datos Operación
        private string _subtitulo;
        public string Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }

        private string _usuarioCreador;
        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }

        private string _fechaOperacion;
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        private string _titular;
        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        private string _numOperacion;
        public string NumOperacion
        {
            get => _numOperacion;
            set => SetProperty(ref _numOperacion, value);
        }

        private string _importeTitulo;
        public string ImporteTitulo
        {
            get => _importeTitulo;
            set => SetProperty(ref _importeTitulo, value);
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private string _cuentaAsociada;
        public string CuentaAsociada
        {
            get => _cuentaAsociada;
            set => SetProperty(ref _cuentaAsociada, value);
        }

        private string _linea;
        public string Linea
        {
            get => _linea;
            set => SetProperty(ref _linea, value);
        }
        /// <summary>
        /// CantidadFacturas, ImporteNeto, Tae and Intereses are filled only for anticipo operations
        /// and stay null for a disposición.
        /// </summary>
        private string _cantidadFacturas;
        public string CantidadFacturas
        {
            get => _cantidadFacturas;
            set => SetProperty(ref _cantidadFacturas, value);
        }
        /// <summary>
        /// True only after an anticipo response loads; a disposición sets it false, and with no
        /// response it keeps its default false.
        /// </summary>
        private bool _esAnticipo;
        public bool EsAnticipo
        {
            get => _esAnticipo;
            set => SetProperty(ref _esAnticipo, value);
        }
        private AmountViewModel _importeNeto;
        public AmountViewModel ImporteNeto
        {
            get => _importeNeto;
            set => SetProperty(ref _importeNeto, value);
        }
        private string _tae;
        public string Tae
        {
            get => _tae;
            set => SetProperty(ref _tae, value);
        }
        private AmountViewModel _intereses;
        public AmountViewModel Intereses
        {
            get => _intereses;
            set => SetProperty(ref _intereses, value);
        }

        #endregion

        #region Lista Firmantes
        /// <summary>
        /// Set to true only when the response lists at least one signer with Firmado. Nothing here
        /// sets it back to false, so otherwise it keeps its default false.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        /// <summary>
        /// Rows for signers who have already signed, in response order. It stays null when no
        /// signer has signed or no signer list came back.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }
        #endregion
        #endregion

        #region Constructor Nuevo
        public MultiFirmaIndividualFactoringDetalleViewModel()
        {
        }
        #endregion

        #region Carga Datos
        /// <summary>
        /// Loads the detail and then records the analytics state. Any failure is passed to
        /// HandleTalvotixError with its second argument set to true, and IsBusy is cleared on every
        /// path.
        /// </summary>
        public override async Task Initialize()
        {
            // Awaited outside the try, so a failure in base initialization does not reach
            // HandleTalvotixError and does not touch IsBusy here.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Created before loading, so RegistrarResumenFirmaIndividualFlat always has an
                // object to fill, even when no pending item was passed.
                _flat = new PropiedadesFlat { ProcessOrigin = "dashboard" };

                // With no pending item the detail properties stay unset, but the analytics state
                // is still recorded, with a null Subtitulo.
                if(InputParameter?.FirmaPendiente != null)
                {
                    await LoadDetalleInfo(InputParameter.FirmaPendiente);
                }

                // Runs only if loading did not throw; a failed load skips the analytics state and
                // goes straight to the catch.
                RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            IFactoringManager factoringManager = Mvx.IoCProvider.Resolve<IFactoringManager>();

            // TipoOperacion picks the detail request. Any value other than "DIG_Disposicion" or
            // "DIG_Anticipo" loads nothing and leaves every detail property unset.
            if (_operacion.TipoOperacion == "DIG_Disposicion")
            {
                // new Guid throws when IdOperacion is null or is not a valid GUID, and the
                // exception reaches Initialize's catch. The anticipo request below follows the
                // same rule.
                DisposicionDetalleResponse _respDisposicion = await factoringManager.DetalleDisposicion(new Guid(_operacion.IdOperacion));

                // A null response leaves the fields unset without raising an error.
                if (_respDisposicion != null)
                {
                    EsAnticipo = false;
                    Subtitulo = GetLocalizedText("Disposicion");
                    UsuarioCreador = _respDisposicion.UsuarioCreador;
                    // Two-digit day and month, four-digit year and 24-hour time; the "/" in the
                    // pattern is replaced by the current culture's date separator.
                    FechaOperacion = _respDisposicion.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                    Titular = _respDisposicion.TitularLinea;
                    NumOperacion = _respDisposicion.NumeroOperacion;
                    ImporteTitulo = GetLocalizedText("ImporteDisposicion");
                    Importe = new AmountViewModel(_respDisposicion.Importe.ToDouble(), "€");
                    CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_respDisposicion.CuentaAsociada);
                    Linea = _respDisposicion.Linea;

                    if (_respDisposicion.DatosFirma.DatosFirmantes != null)
                    {
                        // Any() only checks that at least one signer has Firmado. The same filter
                        // is applied again to build the rows, so unsigned signers never appear.
                        if (_respDisposicion.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_respDisposicion.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }
            else if (_operacion.TipoOperacion == "DIG_Anticipo")
            {
                AnticipoDetalleResponse _respAnticipo = await factoringManager.DetalleAnticipo(new Guid(_operacion.IdOperacion));

                if (_respAnticipo != null)
                {
                    EsAnticipo = true;
                    Subtitulo = GetLocalizedText("Anticipo");
                    UsuarioCreador = _respAnticipo.UsuarioCreador;
                    FechaOperacion = _respAnticipo.FechaOperacion.ToString("dd/MM/yyyy HH:mm");
                    Titular = _respAnticipo.TitularLinea;
                    NumOperacion = _respAnticipo.NumeroOperacion;
                    ImporteTitulo = GetLocalizedText("ImporteAnticipo");
                    // For an anticipo the headline amount is TotalAbono, while the response's
                    // Importe goes to ImporteNeto below.
                    Importe = new AmountViewModel(_respAnticipo.TotalAbono.ToDouble(), "€");
                    CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_respAnticipo.CuentaIban);
                    Linea = _respAnticipo.Linea;
                    CantidadFacturas = _respAnticipo.CantidadFacturas.ToString();
                    ImporteNeto = new AmountViewModel(_respAnticipo.Importe.ToDouble(), "€");
                    // The localized "Tae" text is used as a format string whose {0} receives
                    // Tae.ToString(); a template without {0} would show no rate.
                    Tae = string.Format(GetLocalizedText("Tae"), _respAnticipo.Tae.ToString());
                    Intereses = new AmountViewModel(_respAnticipo.Intereses.ToDouble(), "€");

                    if (_respAnticipo.DatosFirma.DatosFirmantes != null)
                    {
                        if (_respAnticipo.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_respAnticipo.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Numbers rows by their position among the signers passed in, not in the full signer list.
        /// If only the second and third signers have signed, they become "Firma 1" and "Firma 2".
        /// An empty input returns an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> listFirmantes = new();
            int count = 0;

            foreach (var _itemFirma in _firmas)
            {
                count++;
                DatosFirmasItemViewModel _newItem = new()
                {
                    NumFirma = $"Firma {count}",
                    IdFirmante = _itemFirma.IdFirmante,
                    FechaCreacion = _itemFirma.FechaFirma
                };

                listFirmantes.Add(_newItem);
            }

            return listFirmantes;
        }
        #endregion

        #region Commands
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Created on first access and cached. CanExecuteConsultarBancaDigitalCommand always
        /// returns true, and the false argument disallows concurrent executions, so a repeated tap
        /// while the command runs is not executed.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand, false));
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // If this call throws, or returns null so that reading .Recurso throws, the catch
                // handles it; no navigation happens and the screen stays open.
                var _respConf = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                // Navigation to the configured URL in the internal web view is requested first,
                // and only then is this screen closed.
                Navigate(string.Empty, TipoAccion.InternalWeb, _respConf.Recurso, string.Empty, false);
                await _navigationService.Close(this);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc);
            }
        }
        private bool CanExecuteConsultarBancaDigitalCommand() =>true;

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Cached like ConsultarBancaDigitalCommand, with the same always-true CanExecute and no
        /// concurrent runs.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand, false));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // Sends exactly one operation id, that of the pending item. A null InputParameter
                // or FirmaPendiente throws here and is handled by the catch.
                MultiFirmaIndividualFirmaViewModelArgs _args = new()
                {
                    Flat = _flat,
                    Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion }
                };

                // The signing view model receives _flat with the origin, detail and term already
                // set during Initialize.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_args);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc);
            }
        }
        private bool CanExecuteFirmarCommand() => true;
        #endregion 

        #region OnBackNavigation
        public async override Task OnBackNavigation()
        {
            // Back navigation just closes this view model.
            await _navigationService.Close(this);
        }
        #endregion

        #region Datalayer
        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null; this screen's analytics state is built and sent by
            // RegistrarResumenFirmaIndividualFlat.
            return null;
        }

        private void RegistrarResumenFirmaIndividualFlat()
        {
            // Uses the loaded Subtitulo: the localized "Disposicion" or "Anticipo" text, or null
            // when nothing was loaded.
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";

            var builder = new DataLayerBuilder();

            // Records summary step 1 of the individual-signature process as started. TransactionId
            // is read from _flat and is never assigned in this class. A null App.Usuario throws
            // here, and Initialize's catch handles it.
            builder.WithSubsections("firma", "operaciones pendientes de firma", "firma individual", "1 resumen", "", "")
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
                    .WithEvent(1, _flat.TransactionId);

            TrackState(builder.Build());
        }
        #endregion
    }
}
