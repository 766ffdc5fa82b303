/*
 * Shows the detail of a pending mobile top-up operation that is waiting for signature, then lets
 * the user sign it or open web banking. Initialize builds the shared _flat analytics object and
 * loads the operation through ITarjetasRecargaMovilManager. It fills the bindable properties and
 * any signed signers, then records the summary analytics state. FirmarCommand passes the same
 * _flat and the operation id to MultiFirmaIndividualFirmaViewModel, so Initialize must have run
 * first. ConsultarBancaDigitalCommand looks up the web banking base URL, opens it externally and
 * closes this screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualRecargaMovilDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualRecargaMovilDetalleViewModelArgs>
    {
        public override bool UsarAspaParaCancelar => false;

        /// <summary>
        /// Analytics properties for this signing flow: null until Initialize creates them with
        /// ProcessOrigin "dashboard", then completed in RegistrarResumenFirmaIndividualFlat and
        /// handed on to the signing screen.
        /// </summary>
        private PropiedadesFlat _flat;

        public MultiFirmaIndividualRecargaMovilDetalleViewModel() : base() { }

        public override async Task Initialize()
        {
            // Awaited outside the try, so an exception from the base initialization is not routed
            // to HandleTalvotixError below.
            await base.Initialize();
            try
            {
                // Reset in the finally block, so the busy state clears even when loading fails.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                _flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "dashboard"
                };

                // With no input parameter or no pending item, loading is skipped, but the title
                // and analytics are still set.
                var operacion = InputParameter?.FirmaPendiente;
                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
                }

                // Runs after LoadDetalleInfo so that Subtitulo is already filled when it is copied
                // into ProcessDetail; if loading throws, control jumps to the catch and no
                // analytics state is recorded.
                RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception ex)
            {
                // Errors during initialization pass true, while the command handlers in this class
                // pass false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // new Guid(string) throws a FormatException when IdOperacion is not a valid GUID
            // string, and Initialize's catch handles it.
            var response = await Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilManager>().GetDetalleRecargaMovilTarjeta(new Guid(_operacion.IdOperacion));

            // A null response leaves every display property at its default value.
            if (response != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = response.NombreCreador;
                // In this custom pattern, "/" and ":" are replaced by the current culture's date
                // and time separators.
                FechaOperacion = _operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");
                Titular = response.Titular;
                Importe = new AmountViewModel(response.Importe.ToDouble(), "€");
                // The card number is masked by the converter before it is shown.
                ProductoOrigen = ProductoOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.Tarjeta);
                Telefono = response.Telefono;
                NombreOperadora = response.NombreOperadora;
                ReferenciaRecarga = response.ReferenciaRecarga;

                // HayFirmasCompletadas and ListaFirmasCompletadas are set only when at least one
                // signer has Firmado true; otherwise they stay false and null.
                if (response.Firmantes != null)
                {
                    if (response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }

            }
        }

        /// <summary>
        /// Numbers signers in enumeration order starting from 1, so three signed entries become
        /// "Firma 1", "Firma 2" and "Firma 3". An empty input gives an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            var listado = new List<DatosFirmasItemViewModel>();
            int contador = 0;
            foreach (var item in _firmas)
            {
                contador++;

                var _itemDatosFirma = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {contador}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };
                listado.Add(_itemDatosFirma);
            }

            return listado;
        }

        public bool EsOperacionFirmada
        {
            get => _esOperacionFirmada;
            set => SetProperty(ref _esOperacionFirmada, value);
        }
        private bool _esOperacionFirmada;

        // Parámetros
        public string Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }
        private string _subtitulo;

        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }
        private string _usuarioCreador;

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }
        private string _fechaOperacion;

        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }
        private string _titular;

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }
        private AmountViewModel _importe;

        public string ProductoOrigen
        {
            get => _productoOrigen;
            set => SetProperty(ref _productoOrigen, value);
        }
        private string _productoOrigen;

        public string Telefono
        {
            get => _telefono;
            set => SetProperty(ref _telefono, value);
        }
        private string _telefono;

        public string NombreOperadora
        {
            get => _nombreOperadora;
            set => SetProperty(ref _nombreOperadora, value);
        }
        private string _nombreOperadora;

        public string ReferenciaRecarga
        {
            get => _referenciaRecarga;
            set => SetProperty(ref _referenciaRecarga, value);
        }
        private string _referenciaRecarga;

        /// <summary>
        /// Never set back to false here, so it only reflects the most recent load that found signed
        /// signers.
        /// </summary>
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }
        private bool _hayFirmasCompletadas;

        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                // The command is created lazily on first access and cached; its CanExecute always
                // returns true.
                return _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));
            }
        }

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The resource's Recurso value is used as the external URL to open.
                var response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, TipoAccion.ExternalWeb, response.Recurso);
                // Closes this screen after starting the external navigation.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
            }
        }
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // The signing screen receives this screen's _flat, so its analytics carry on with
                // the same TransactionId and process fields, plus a one-element Operaciones list
                // holding this operation's id.
                var _parameters = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Flat = _flat,
                    Operaciones = [InputParameter.FirmaPendiente.IdOperacion],
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_parameters);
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

        /// <summary>
        /// Back navigation just closes this view model, with no extra steps.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        /// <summary>
        /// Returns null; the analytics for this screen are built and sent in
        /// RegistrarResumenFirmaIndividualFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarResumenFirmaIndividualFlat()
        {
            // Subtitulo is still null here when no detail was loaded.
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";

            // Describes step "1" of the individual signing process with the "started" status
            // constant, and uses _flat's TransactionId both as the transaction ID and for event 1.
            Dictionary<string, string> layerdataModel = new DataLayerBuilder()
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
            .Build();

            // Sends the assembled data layer as the tracked state for this screen.
            TrackState(layerdataModel);
        }
    }
}
