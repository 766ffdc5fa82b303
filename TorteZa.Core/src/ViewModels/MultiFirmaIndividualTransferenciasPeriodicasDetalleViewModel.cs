/*
 * Shows the detail of one pending periodic transfer before it is signed individually. Initialize
 * loads the detail from the periodic-transfers manager for the operation in the input item. It
 * fills the bindable properties, including the list of signatures already completed. Then it
 * records an analytics state. The analytics object built here is shared with the signing screen:
 * FirmarCommand passes it on together with the operation id. The user can instead open the web
 * banking base URL, which closes this screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualTransferenciasPeriodicasDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualTransferenciasPeriodicasDetalleViewModelArgs>
    {
        /// <summary>
        /// Analytics properties for this flow. They are created in Initialize with origin
        /// "dashboard", and RegistrarResumenFirmaIndividualFlat adds detail and term. FirmarCommand
        /// then hands the same object to the signing screen.
        /// </summary>
        private PropiedadesFlat _flat;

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
        private string _concepto;
        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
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
        private string _cuentaCargo;
        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }
        private string _cuentaBeneficiario;
        public string CuentaBeneficiario
        {
            get => _cuentaBeneficiario;
            set => SetProperty(ref _cuentaBeneficiario, value);
        }
        private string _beneficiario;
        public string Beneficiario
        {
            get => _beneficiario;
            set => SetProperty(ref _beneficiario, value);
        }
        private string _duracion;
        public string Duracion
        {
            get => _duracion;
            set => SetProperty(ref _duracion, value);
        }
        private string _periodicidad;
        public string Periodicidad
        {
            get => _periodicidad;
            set => SetProperty(ref _periodicidad, value);
        }
        private string _tipologia;
        public string Tipologia
        {
            get => _tipologia;
            set => SetProperty(ref _tipologia, value);
        }

        /// <summary>
        /// Becomes true only when at least one signer has signed. Otherwise it keeps its default of
        /// false.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }
        /// <summary>
        /// Holds only the signers that have already signed. It stays null when no one has signed or
        /// the signer list is missing.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaIndividualTransferenciasPeriodicasDetalleViewModel()
        {
        }

        /// <summary>
        /// The steps run in a fixed order. The analytics object must exist before the detail loads
        /// and tracking runs, and tracking must follow the load because it reads Subtitulo. Any
        /// exception goes to HandleTalvotixError, and IsBusy is reset in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                _flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "dashboard"
                };

                // When there is no input parameter or no pending item, the detail load is skipped.
                // Tracking still runs, with a null Subtitulo.
                var _operacion = InputParameter?.FirmaPendiente;
                if (_operacion is not null)
                {
                    await LoadDetalleInfo(_operacion);
                }

                RegistrarResumenFirmaIndividualFlat();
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

        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // The manager is resolved from the IoC container on each load.
            var _manager = Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();
            GetDetallePeriodicaResponse responseDetallePeriodica = await _manager.GetDetallePeriodica(_operacion.IdOperacion);
            // On a null response every display property keeps its previous value.
            if (responseDetallePeriodica is not null)
            {
                // Subtitulo and Importe come from the list item passed in, not from the detail
                // response.
                Subtitulo = _operacion.Subtitulo;

                UsuarioCreador = responseDetallePeriodica.DatosOperacion.NombreCreador;

                FechaOperacion = responseDetallePeriodica.FechaOperacion.ToString("dd/MM/yyyy HH:mm");

                Concepto = responseDetallePeriodica.DatosOperacion.ConceptoUsuario;

                Titular = responseDetallePeriodica.Ordenante.NombreOrdenante;

                Importe = _operacion.ImporteAmount;

                // Only the debit account is masked by the converter. The beneficiary account below
                // is shown as the response gives it.
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(responseDetallePeriodica.Ordenante.NumeroCuenta);

                CuentaBeneficiario = responseDetallePeriodica.Beneficiario.NumeroCuenta;
                Beneficiario = responseDetallePeriodica.Beneficiario.Nombre;

                // With no end date the text is the localized "Indefinida". Otherwise it reads
                // "dd/MM/yyyy - dd/MM/yyyy", start date then end date.
                Duracion = responseDetallePeriodica.DatosOperacion.FechaFin is null
                                ? GetLocalizedText("Indefinida")
                                : $"{responseDetallePeriodica.DatosOperacion.FechaInicio.ToString("dd/MM/yyyy")} - {responseDetallePeriodica.DatosOperacion.FechaFin?.ToString("dd/MM/yyyy")}";

                Periodicidad = responseDetallePeriodica.DatosOperacion.Periodicidad.ToString();

                Tipologia = responseDetallePeriodica.DatosOperacion.ConceptoAH;

                // Both the null check and the signed filter must pass for the completed-signature
                // fields to be set.
                if (responseDetallePeriodica.DatosFirma.DatosFirmantes is not null)
                {
                    if (responseDetallePeriodica.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado is true).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(responseDetallePeriodica.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado is true));
                    }
                }
            }
        }

        /// <summary>
        /// Numbering counts only the signers passed in, which are the signed ones, starting at 1.
        /// For example, if the second and fourth of four signers have signed, they appear as "Firma
        /// 1" and "Firma 2" with their own ids and signing dates.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _ret = new List<DatosFirmasItemViewModel>();
            int _contador = 0;

            foreach (Firmante _firma in _firmas)
            {
                _contador++;

                var _fType = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {_contador}",
                    IdFirmante = _firma.IdFirmante,
                    FechaCreacion = _firma.FechaFirma,
                };
                _ret.Add(_fType);
            }
            return _ret;
        }

        private MvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// The command is created once and cached. Its can-execute check returns true, so bound
        /// controls stay enabled.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
                          _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () =>
                          {
                              await ExecuteConsultarBancaDigitalCommand();
                          }, CanExecuteConsultarBancaDigitalCommand));

        /// <summary>
        /// Reads the "BancaWeb.Url.Base" resource and opens it as an external web page, then closes
        /// this screen. If the resource lookup throws, the screen stays open and the error is
        /// handled instead.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var _configuracionService = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                var _wwwBase = await _configuracionService.ObtenerRecurso("BancaWeb.Url.Base");

                Navigate(
                    string.Empty,
                    TipoAccion.ExternalWeb,
                    _wwwBase.Recurso,
                    string.Empty);
                await _navigationService.Close(this, default);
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


        private MvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand =>
                          _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
                          {
                              await ExecuteFirmarCommand();
                          }, CanExecuteFirmarCommand));

        /// <summary>
        /// The signing screen receives a list holding only this operation's id, together with the
        /// same analytics object, so its tracking continues this flow.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                var operaciones = new List<string>();
                operaciones.Add(InputParameter.FirmaPendiente.IdOperacion);


                var args = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Flat = _flat,
                    Operaciones = operaciones
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(args);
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

        /// <summary>
        /// Back navigation closes this screen directly through the navigation service, with a
        /// default result.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this, default);
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Detail and term are written to the shared analytics object before the builder reads
        /// them. The state is recorded as step "1" with status "iniciado". The product area comes
        /// from the current user type, and event 1 carries the object's transaction id.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";

            TrackState(new DataLayerBuilder()
           .WithSubsections("firma", "operaciones pendientes de firma", "firma individual", "1 resumen", "", "")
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
           .WithEvent(1, _flat.TransactionId)
           .Build()
           );
        }
    }
}
