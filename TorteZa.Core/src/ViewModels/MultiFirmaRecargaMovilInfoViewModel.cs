/*
 * Shows the detail of one pending multi-signature mobile top-up and lets the user sign it, leave
 * it pending, or open the web banking site. Initialize reads the wizard input parameter, then
 * LoadDetalleInfo fetches the top-up detail by operation id and fills the bound properties,
 * including a numbered list of signers who have already signed. Each of the three commands is
 * built lazily on first access and either closes this view or navigates onward, passing failures
 * to HandleTalvotixError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaRecargaMovilInfoViewModel : BaseWizardViewModel<MultiFirmaRecargaMovilInfoViewModelArgs>
    {
        public override bool UsarAspaParaCancelar => false;

        #region [Atributos]

        private bool _esOperacionFirmada;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private AmountViewModel _importe;
        private string _productoOrigen;
        private string _telefono;
        private string _nombreOperadora;
        private string _referenciaRecarga;
        /// <summary>
        /// Set to true only when at least one signer has signed, and never set back to false in
        /// this class, so it keeps its default when nobody has signed.
        /// </summary>
        private bool _hayFirmasCompletadas;
        /// <summary>
        /// Stays null unless some signer has signed, and then holds only signed entries, in the
        /// order the response lists them.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        #endregion

        #region [Propiedades]

        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set => SetProperty(ref _esOperacionFirmada, value);
        }

        public string Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }
        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }
        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }
        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }
        public string ProductoOrigen
        {
            get => _productoOrigen;
            set => SetProperty(ref _productoOrigen, value);
        }
        public string Telefono
        {
            get => _telefono;
            set => SetProperty(ref _telefono, value);
        }
        public string NombreOperadora
        {
            get => _nombreOperadora;
            set => SetProperty(ref _nombreOperadora, value);
        }
        public string ReferenciaRecarga
        {
            get => _referenciaRecarga;
            set => SetProperty(ref _referenciaRecarga, value);
        }
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        #endregion

        #region [Constructor]
        public MultiFirmaRecargaMovilInfoViewModel()
        {
        }

        /// <summary>
        /// Awaits base initialization before reading InputParameter. The busy flag is raised for
        /// the load and cleared in finally on success or failure, and any exception goes to
        /// HandleTalvotixError with true as its second argument.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                var operacion = InputParameter?.FirmaPendiente;

                // With no pending operation, nothing is fetched and every detail property keeps
                // its default.
                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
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
        /// Fetches the top-up detail and copies it into the bound properties, taking the subtitle
        /// and creation date from the pending item and everything else from the response. A null
        /// response leaves all properties untouched.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {

            // IdOperacion must be a GUID string: new Guid throws on a malformed or null value, and
            // Initialize catches that exception.
            var response = await Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilManager>().GetDetalleRecargaMovilTarjeta(new Guid(_operacion.IdOperacion));

            if (response != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = response.NombreCreador;
                // HH gives 24-hour time. The / and : in the pattern are replaced by the current
                // culture's date and time separators.
                FechaOperacion = _operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");
                Titular = response.Titular;
                // The amount is converted to double and always labelled with the euro sign,
                // whatever the response contains.
                Importe = new AmountViewModel(response.Importe.ToDouble(), "€");
                // The card number goes through OfuscarNumero before it reaches the view.
                ProductoOrigen = response.Tarjeta.OfuscarNumero();
                Telefono = response.Telefono;
                NombreOperadora = response.NombreOperadora;
                ReferenciaRecarga = response.ReferenciaRecarga;

                // Without signer data, the completed-signatures section stays hidden.
                if (response.Firmantes != null)
                {
                    // An entry counts as signed only when Firmado equals true.
                    bool hayAlgunaFirmaSolucionada = response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado == true).Any();

                    if (hayAlgunaFirmaSolucionada)
                    {
                        HayFirmasCompletadas = true;
                        // The same filter is applied again, so only signed entries are numbered
                        // and mapped.
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado == true));
                    }
                }

            }
        }
        /// <summary>
        /// Numbers the given signers from 1 in enumeration order, so the numbers reflect position
        /// among signed entries only. For example, if only the second and fourth signers signed,
        /// they become Firma 1 and Firma 2, each carrying that signer's id and signing date. An
        /// empty sequence yields an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> listGiros = new List<DatosFirmasItemViewModel>();
            int cont = 0; 
            foreach (var firanteResponse in _firmas)
            {
                // Incremented before use, so the first label is Firma 1.
                cont++;

                DatosFirmasItemViewModel giro = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {cont}",
                    IdFirmante = firanteResponse.IdFirmante,
                    FechaCreacion = firanteResponse.FechaFirma
                };

                listGiros.Add(giro);
            }

            return listGiros;
        }

        #endregion

        #region [Comandos]

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Created on first access and cached. The final false disallows concurrent executions in
        /// MvvmCross, so the command cannot start again while a run is still in progress.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
             _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () =>
             {
                 await ExecuteConsultarBancaDigitalCommand();

             }, () =>
             {
                 return CanExecuteConsultarBancaDigitalCommand();
             }, false));
        /// <summary>
        /// Looks up the BancaWeb.Url.Base resource and opens it as an internal web page, then
        /// closes this view. If the lookup or the navigation throws, the close is skipped and the
        /// error goes to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()

        {
            try
            {
                var response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, Models.TipoAccion.InternalWeb, response.Recurso);

                // para cerrar la modal 
                await _navigationService.Close(this);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always true, so the command is limited only by the concurrency setting.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }


        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand =>
            _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteDejarPendienteCommand();

            }, () =>
            {
                return CanExecuteDejarPendienteCommand();
            }, false));
        /// <summary>
        /// Leaves the operation unsigned simply by closing this view; no request is made here.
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

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }


        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand =>
            _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteFirmarCommand();

            }, () =>
            {
                return CanExecuteFirmarCommand();
            }, false));
        /// <summary>
        /// Sends only this operation's id, wrapped in a one-element list, to the individual signing
        /// view. This view is not closed here.
        /// </summary>
        private async Task ExecuteFirmarCommand()

        {
            try
            {
                var viewModelArg = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(viewModelArg);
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

        #region [Metodos Generales]

        /// <summary>
        /// Back navigation just closes this view, the same as DejarPendienteCommand.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #endregion

    }

}
