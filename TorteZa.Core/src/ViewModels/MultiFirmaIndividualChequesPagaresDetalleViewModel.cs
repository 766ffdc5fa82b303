/*
 * Loads the detail of one pending-signature cheques/pagarés operation, binds it for display and
 * records an analytics state for the summary step. Initialize first creates a PropiedadesFlat with
 * origin "dashboard". It then fetches the detail from IChequesPagaresManager by the input's id,
 * and only after that builds a data layer with DataLayerBuilder and passes it to TrackState. The
 * same PropiedadesFlat instance is later passed on by the sign command, so
 * MultiFirmaIndividualFirmaViewModel receives the origin, term and detail set here. One command
 * opens a configured web banking resource externally and closes the screen. Errors from all of
 * this go to HandleTalvotixError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.ChequesPagares;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ChequesPagares;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// This is the navigation input for this screen. FirmaPendiente supplies the id for the request
    /// and the Subtitulo that also becomes the tracked process detail.
    /// </summary>
    public class MultiFirmaIndividualChequesPagaresDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }

    public class MultiFirmaIndividualChequesPagaresDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualChequesPagaresDetalleViewModelArgs>
    {
        /// <summary>
        /// This is shared between Initialize, RegistrarResumenFirmaIndividualFlat and
        /// ExecuteFirmarCommand. It stays null until Initialize reaches the line that creates it.
        /// </summary>
        private PropiedadesFlat _flat;

        #region Constructor
        /// <summary>
        /// This returns false unconditionally for this screen.
        /// </summary>
        public override bool UsarAspaParaCancelar { get => false; }
        public MultiFirmaIndividualChequesPagaresDetalleViewModel()
        {
        }

        /// <summary>
        /// base.Initialize runs before the try block, so its exceptions are not handled here.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // This is set before any work and cleared in the finally block, so both the load
                // and the tracking run while the screen is busy.
                IsBusy = true;

                // se muestra el mensaje de espera
                Title = GetLocalizedText("Title");

                // This must be created before tracking runs, because
                // RegistrarResumenFirmaIndividualFlat writes into _flat without a null check.
                _flat = new PropiedadesFlat { ProcessOrigin = "dashboard" };

               // When there is no input item, the request is skipped but tracking still runs. In
               // that case Subtitulo is null, so ProcessDetail is null too.
               var operacion = InputParameter?.FirmaPendiente;
               if (operacion != null)
               {
                    await LoadDetalleInfo(operacion);
               }

               // This runs after LoadDetalleInfo so that Subtitulo is already filled. If loading
               // throws, this line is skipped and no state is tracked. An exception thrown inside
               // tracking reaches the same catch block.
               RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception ex)
            {
                // The load-and-track path passes true as the second argument. The commands pass
                // only the exception.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion 

        #region Methods

        /// <summary>
        /// This awaits the cheques/pagarés detail call and maps the response into the properties. A
        /// null response writes nothing. Exceptions propagate to the catch block in Initialize.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // new Guid throws on a null or malformed IdOperacion. The catch block in Initialize
            // handles it.
            ObtenerDetalleChequesPagaresResponse response = await Mvx.IoCProvider.Resolve<IChequesPagaresManager>().GetDetalleChequesPagares(new Guid(_operacion.IdOperacion));

            if(response != null)
            {
                Subtitulo = _operacion.Subtitulo;       
                UsuarioCreador = response.NombreCreador;
                // FechaOrden may be missing. A null date leaves FechaOperacion null, and the fields
                // after it are still set.
                FechaOperacion = response.FechaOrden?.ToString("dd/MM/yyyy HH:mm");
                Titular = response.Titular;
                // The account goes through OfuscarNumero before display. The other text fields are
                // copied as received.
                CuentaOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.Cuenta);
                CodigoIdentificacion = response.CodigoIdentificacion;
                // This turns the count into display text with ToString, so, for example, a count
                // of 12 becomes "12".
                NumeroDocumentos = response.NumeroDocumentos.ToString();
                // The range is built only when both ends are non-empty. For example, "0001" and
                // "0050" give "0001 al 0050". If either end is missing, NumeracionAsignada is left
                // unset.
                if(!string.IsNullOrEmpty(response.NumeracionInicial) && !string.IsNullOrEmpty(response.NumeracionFinal))
                {
                    NumeracionAsignada = response.NumeracionInicial + " al " + response.NumeracionFinal;
                }
                

                // This reads DatosFirmantes through Firmantes directly, without a null check on
                // Firmantes itself.
                if(response.Firmantes.DatosFirmantes != null)
                {
                    // HayFirmasCompletadas is set only when at least one signer has Firmado set,
                    // and only those signers are mapped. Otherwise the flag stays false and the
                    // list stays null.
                    if(response.Firmantes.DatosFirmantes != null && response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// This numbers the signers in enumeration order. Three signed entries become "Firma 1",
        /// "Firma 2" and "Firma 3". An empty input returns an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _list = new List<DatosFirmasItemViewModel>();
            int _firmasContador = 0;

            foreach (var item in _firmas)
            {
                // The counter is incremented before it is used, so numbering starts at 1.
                _firmasContador++;

                DatosFirmasItemViewModel _firmasItem = new DatosFirmasItemViewModel { NumFirma = $"Firma {_firmasContador}", IdFirmante = item.IdFirmante, FechaCreacion = item.FechaFirma };
                _list.Add(_firmasItem);
            }

            return _list;
        }
        #endregion

        #region Properties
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

        private string _cuentaOrigen;
        public string CuentaOrigen
        {
            get => _cuentaOrigen;
            set => SetProperty(ref _cuentaOrigen, value);
        }

        private string _numeroDocumentos;
        public string NumeroDocumentos
        {
            get => _numeroDocumentos;
            set => SetProperty(ref _numeroDocumentos, value);
        }

        private string _codigoIdentificacion;
        public string CodigoIdentificacion
        {
            get => _codigoIdentificacion;
            set => SetProperty(ref _codigoIdentificacion, value);
        }

        private string _numeracionAsignada;
        public string NumeracionAsignada
        {
            get => _numeracionAsignada;
            set => SetProperty(ref _numeracionAsignada, value);
        }

        /// <summary>
        /// This is false by default and only LoadDetalleInfo sets it to true.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        /// <summary>
        /// The list is assigned as a whole, which gives one change notification per load.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }
        #endregion

        #region Commands
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            // The command is created on the first read and then cached. Its CanExecute always
            // returns true.
            get => _consultarBancaDigitalCommand ??
            (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));
        }

        /// <summary>
        /// IConfiguracionManager is resolved from the container each time this runs.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The browser target is the configuration resource under this key. A failed lookup
                // goes to HandleTalvotixError, and the screen stays open.
                ObtenerRecursoResponse response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, Models.TipoAccion.ExternalWeb, response.Recurso);
                // The close happens only after Navigate returns normally. If the lookup throws,
                // both steps are skipped.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get => _firmarCommand ??
            (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
        }

        /// <summary>
        /// This opens the signing screen and leaves this view model open underneath it.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
              // Flat passes on the same _flat instance, with the ProcessOrigin, ProcessTerm and
              // ProcessDetail set during Initialize. Operations holds just this operation's id. A
              // null InputParameter or FirmaPendiente throws, and the exception goes to
              // HandleTalvotixError.
              var inputParams = new MultiFirmaIndividualFirmaViewModelArgs()
              {
                  Flat = _flat,
                  Operaciones = [InputParameter.FirmaPendiente.IdOperacion]
              };

              await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(inputParams);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }


        #endregion
        #region Methods
        /// <summary>
        /// Back navigation only closes this view model.
        /// </summary>
        public override async Task OnBackNavigation()
        {
           await _navigationService.Close(this);
        }

        /// <summary>
        /// This override returns null. The tracking data this class builds is sent from
        /// RegistrarResumenFirmaIndividualFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// This writes the display subtitle and the term "operativa" into _flat. It then builds the
        /// summary-step data layer from those values and from the user type, and sends it with
        /// TrackState. Step "1" and status INICIADO mark the start of the individual signing
        /// process. Because _flat is changed in place, the sign command later passes these same
        /// values on.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";

            // The transaction id is read from _flat in two places: it is both the data layer's
            // transaction ID and the id attached to event 1.
            var dataLayerBuilder = new DataLayerBuilder()
                .WithSubsections(
                    "firma",
                    "operaciones pendientes de firma",
                    "firma individual",
                    "1 resumen")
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

                // Build is called once and the result goes straight to TrackState. This class does
                // not keep the built data.
                TrackState(dataLayerBuilder.Build());
        }
        #endregion
    }
}
