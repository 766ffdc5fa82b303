/*
 * Loads the detail of one pending-signature operation that cancels a domiciliación and binds it
 * for display. Initialize reads FirmaPendiente from the input, fetches the detail from
 * IDomiciliacionesCancelarManager by its id, and copies it into properties. The properties include
 * the date of the last receipt and a list of signers who have already signed. From this screen,
 * one command opens a configured web banking resource externally and closes the screen. Another
 * opens MultiFirmaIndividualFirmaViewModel for this one operation. Failures while loading or while
 * running a command are passed to HandleTalvotixError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
  /// <summary>
  /// This is the navigation input for the cancel detail screen. FirmaPendiente gives both the id
  /// for the detail request and the displayed Subtitulo.
  /// </summary>
  public class MultiFirmaIndividualCancelarDomiciliacionDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }

    public class MultiFirmaIndividualCancelarDomiciliacionDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualCancelarDomiciliacionDetalleViewModelArgs>
    {
        #region Constructor
        /// <summary>
        /// This returns false unconditionally for this screen.
        /// </summary>
        public override bool UsarAspaParaCancelar { get => false; }
        public MultiFirmaIndividualCancelarDomiciliacionDetalleViewModel()
        {
        }

        /// <summary>
        /// base.Initialize runs outside the try block, so its exceptions are not handled by the
        /// catch block below.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is set before the request and reset in the finally block, so it goes back
                // to false on success and on failure.
                IsBusy = true;

                // se muestra el mensaje de espera
                Title = GetLocalizedText("Title");

               // A missing input or a missing FirmaPendiente skips the request entirely. The
               // properties then keep their defaults, and only the title is set.
               var operacion = InputParameter?.FirmaPendiente;
               if (operacion != null)
               {
                    await LoadDetalleInfo(operacion);
               }
            }
            catch (Exception ex)
            {
                // Only this load path passes true as the second argument. The commands call
                // HandleTalvotixError with the exception alone.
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
        /// This awaits the cancel-detail call and maps the response. Nothing is written when the
        /// response is null, and any exception propagates to the catch block in Initialize.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // The Guid constructor throws on a null or malformed IdOperacion. That exception is
            // handled by the catch block in Initialize.
            GetDetalleOperacionCancelarDomiciliacionResponse response = await Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarManager>().GetDetalleOperacionCancelarDomiciliacion(new Guid(_operacion.IdOperacion));

            // When the response is null, Subtitulo is also left unset, although it comes from the
            // input item.
            if(response != null)
            {
                Subtitulo = _operacion.Subtitulo;       
                UsuarioCreador = response.Ordenante;
                FechaOperacion = response.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                Titular = response.Titular;
                // CuentaCargo is shown exactly as received. No account converter is applied in
                // this class.
                CuentaCargo = response.CuentaCargo;
                ReferenciaDomiciliacion = response.ReferenciaDomiciliacion;
                Emisora = response.Emisora;
                ReferenciaMandato = response.ReferenciaMandato;
                // Only the date is kept, with no time, unlike FechaOperacion. A null date leaves
                // the field null.
                FechaUltimoRecibo = response.FechaUltimoRecibo?.ToString("dd/MM/yyyy");

                if(response.Firmantes != null)
                {
                    // Signed signers are selected by Firmado, both for the Any check and again for
                    // the mapping. When none have signed, HayFirmasCompletadas stays false and the
                    // list stays null.
                    if(response.Firmantes != null && response.Firmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.Firmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// Labels are numbered in the order the sequence is enumerated. For example, two signed
        /// entries become "Firma 1" and "Firma 2". Because the caller passes only signed entries,
        /// the numbers skip nobody. An empty input returns an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _list = new List<DatosFirmasItemViewModel>();
            int _firmasContador = 0;

            foreach (var item in _firmas)
            {
                // Incrementing before building the label makes the first label "Firma 1".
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

        private string _cuentaCargo;
        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }

        private string _referenciaDomiciliacion;
        public string ReferenciaDomiciliacion
        {
            get => _referenciaDomiciliacion;
            set => SetProperty(ref _referenciaDomiciliacion, value);
        }

        private string _emisora;
        public string Emisora
        {
            get => _emisora;
            set => SetProperty(ref _emisora, value);
        }

        private string _referenciaMandato;
        public string ReferenciaMandato
        {
            get => _referenciaMandato;
            set => SetProperty(ref _referenciaMandato, value);
        }

        private string _fechaUltimoRecibo;
        public string FechaUltimoRecibo
        {
            get => _fechaUltimoRecibo;
            set => SetProperty(ref _fechaUltimoRecibo, value);
        }

        /// <summary>
        /// This starts false and is only ever set to true, by LoadDetalleInfo.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }

        /// <summary>
        /// The whole list is assigned at once, so the view gets a single change notification per
        /// load.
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
            // The command is built lazily on the first get and cached after that. Its CanExecute
            // always returns true.
            get => _consultarBancaDigitalCommand ??
            (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));
        }

        /// <summary>
        /// This resolves IConfiguracionManager from the container on each run.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The browser target is the configuration resource under this key. A failed lookup
                // goes to HandleTalvotixError, and the screen stays open.
                ObtenerRecursoResponse response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, Models.TipoAccion.ExternalWeb, response.Recurso);
                // The screen is closed only after Navigate completes without an exception. A
                // failed lookup skips both Navigate and Close.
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
        /// This opens the signing screen for this operation and leaves this view model open
        /// underneath it.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
              // The argument holds a single id. If InputParameter or FirmaPendiente is null, the
              // resulting NullReferenceException goes to HandleTalvotixError.
              var inputParams = new MultiFirmaIndividualFirmaViewModelArgs()
              {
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
        /// Back navigation just closes this view model.
        /// </summary>
        public override async Task OnBackNavigation()
        {
           await _navigationService.Close(this);
        }
        #endregion
    }
}
