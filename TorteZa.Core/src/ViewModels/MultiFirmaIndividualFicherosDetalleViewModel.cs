/*
 * Shows the detail of one pending file operation so a signer can review it, then sign it or leave
 * for web banking. Initialize takes the pending item from InputParameter. LoadDetalleInfo fetches
 * the file detail from IFicherosManager by the item's IdOperacion and fills the bindable
 * properties, and MappingDatosFirmantes numbers the signers who have already signed.
 * RegistrarResumenFirmaIndividualFlat then records an analytics state that reads Subtitulo, so it
 * must run after loading. FirmarCommand passes the _flat object created in Initialize on to the
 * signing screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Ficheros;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Ficheros;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation argument read as InputParameter; when it or its FirmaPendiente is null,
    /// Initialize loads no detail.
    /// </summary>
    public class MultiFirmaIndividualFicherosDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }


    public class MultiFirmaIndividualFicherosDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualFicherosDetalleViewModelArgs>
    {
        #region Variables
        /// <summary>
        /// Analytics data, null before Initialize runs. Initialize creates it,
        /// RegistrarResumenFirmaIndividualFlat completes it with ProcessTerm "fichero", and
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

        /// <summary>
        /// Holds the same formatted FechaEnvio value as FechaEnvio; no separate operation date is
        /// read.
        /// </summary>
        private string _fechaOperacion;
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        private string _fechaEnvio;
        public string FechaEnvio
        {
            get => _fechaEnvio;
            set => SetProperty(ref _fechaEnvio, value);
        }

        private string _origen;
        public string Origen
        {
            get => _origen;
            set => SetProperty(ref _origen, value);
        }

        private string _fechaProceso;
        public string FechaProceso
        {
            get => _fechaProceso;
            set => SetProperty(ref _fechaProceso, value);
        }

        private string _numeroOperacion;
        public string NumeroOperacion
        {
            get => _numeroOperacion;
            set => SetProperty(ref _numeroOperacion, value);
        }

        private string _dniTitular;
        public string DniTitular
        {
            get => _dniTitular;
            set => SetProperty(ref _dniTitular, value);
        }

        private string _titular;
        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        private string _nombreRemesa;
        public string NombreRemesa
        {
            get => _nombreRemesa;
            set => SetProperty(ref _nombreRemesa, value);
        }

        private string _cuentaCargo;
        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }
        /// <summary>
        /// An int, unlike the string fields, copied unformatted from the response's NumOrden.
        /// </summary>
        private int _numOrdenes;
        public int NumOrdenes
        {
            get => _numOrdenes;
            set => SetProperty(ref _numOrdenes, value);
        }
        private string _beneficiario;
        public string Beneficiario
        {
            get => _beneficiario;
            set => SetProperty(ref _beneficiario, value);
        }
        #endregion

        #region Lista Firmantes
        /// <summary>
        /// Becomes true only when at least one signer has Firmado. Nothing resets it, so otherwise
        /// it keeps its default false.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        /// <summary>
        /// Signed signers in response order. It remains null when the response has no DatosFirma,
        /// no signer list or no signed signer.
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
        public MultiFirmaIndividualFicherosDetalleViewModel()
        {
        }
        #endregion

        #region Carga Datos
        /// <summary>
        /// Loads the file detail and then records analytics. Errors go to HandleTalvotixError with
        /// its second argument set to true, and IsBusy is always cleared.
        /// </summary>
        public override async Task Initialize()
        {
            // Awaited outside the try, so a failure in base initialization is not passed to
            // HandleTalvotixError and leaves IsBusy untouched here.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Created before loading, so RegistrarResumenFirmaIndividualFlat always has an
                // object to fill, even without a pending item.
                _flat = new PropiedadesFlat { ProcessOrigin = "dashboard" };
                
                // Without a pending item the fields stay unset, and the analytics state is still
                // recorded with a null Subtitulo.
                if (InputParameter?.FirmaPendiente != null)
                {
                    await LoadDetalleInfo(InputParameter.FirmaPendiente);
                }

                // Skipped when loading throws, since control jumps to the catch.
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
            IFicherosManager ficherosManager = Mvx.IoCProvider.Resolve<IFicherosManager>();

            // There is only one request type here. new Guid throws for a null or malformed
            // IdOperacion, and Initialize's catch handles it.
            GetDetalleFicheroByIdOperacionResponse _respOrdeno = await ficherosManager.GetDetalleFichero(new Guid(_operacion.IdOperacion));

            if (_respOrdeno != null)
            {
                // The subtitle comes from the pending list item, not from the response or from
                // localized text.
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = _respOrdeno.UsuarioAlta;
                // FechaEnvio is nullable, so ?. yields a null string when it has no value. The "/"
                // in the pattern becomes the current culture's date separator.
                FechaOperacion = _respOrdeno.FechaEnvio?.ToString("dd/MM/yyyy HH:mm");
                // Null when Ordenantes is null or empty; otherwise the first ordenante's Nombre,
                // even when there are several.
                Titular = _respOrdeno.Ordenantes?.FirstOrDefault()?.Nombre;
                NumeroOperacion = _respOrdeno.IdFichero.ToString();
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_respOrdeno.CuentaLiquidacion);
                Importe = new AmountViewModel(_respOrdeno.Importe.ToDouble(), "€");
                NumOrdenes = _respOrdeno.NumOrden;
                // The remittance name shown is the response's Comentarios field.
                NombreRemesa = _respOrdeno.Comentarios;
                FechaEnvio = _respOrdeno.FechaEnvio?.ToString("dd/MM/yyyy HH:mm");
                FechaProceso = _respOrdeno.FechaProceso?.ToString("dd/MM/yyyy HH:mm");
                Origen = _respOrdeno.Origen;

                // DatosFirma itself is checked for null before its signer list is read.
                if (_respOrdeno.DatosFirma != null && _respOrdeno.DatosFirma.DatosFirmantes != null)
                {
                    // Any() only tests for a signed signer. The filter is applied again to build
                    // the rows, so unsigned signers never appear.
                    if (_respOrdeno.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(_respOrdeno.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// Numbering follows position among signed signers only, so signed signers at positions two
        /// and four of the full list become "Firma 1" and "Firma 2". An empty input yields an empty
        /// list.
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
        /// Cached on first access. CanExecute always returns true, and the false argument disallows
        /// concurrent executions, so a repeated tap while the command runs is not executed.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand, false));
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // If this call throws, or returns null so that reading .Recurso throws, the catch
                // handles it and this screen is not closed.
                var _respConf = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                // Navigation is requested before closing, so the screen closes only after the web
                // view has been asked for.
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
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand, false));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // Exactly one operation id is sent. A null InputParameter or FirmaPendiente throws
                // here and is handled by the catch.
                MultiFirmaIndividualFirmaViewModelArgs _args = new()
                {
                    Flat = _flat,
                    Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion }
                };

                // _flat carries the ProcessOrigin, ProcessDetail and ProcessTerm set during
                // Initialize into the signing flow.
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
            // Returns null; analytics for this screen are sent by
            // RegistrarResumenFirmaIndividualFlat.
            return null;
        }

        private void RegistrarResumenFirmaIndividualFlat()
        {
            // Subtitulo here is the pending item's subtitle, or null when nothing was loaded.
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "fichero";

            var builder = new DataLayerBuilder();

            // Records summary step 1 of individual signing as started. TransactionId is read from
            // _flat and is never assigned in this class, and a null App.Usuario throws here, which
            // Initialize's catch handles.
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
