/*
 * Loads and shows the detail of one pending multi-signature amortization of a confirming
 * financing, and lets the user sign it or leave for web banking. Initialize creates the analytics
 * flat, fetches the detail through the confirming manager using the operation id passed in, and
 * fills the bound properties. Only then does it record the summary page view, so the subtitle is
 * available to it. The same flat object is later handed to the signing screen, so the transaction
 * id and process fields recorded here carry over. A failure while loading goes to
 * HandleTalvotixError with navigateBack set, while a command failure keeps the user on this
 * screen.
 */
using Duende.IdentityModel.Client;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Multifirma.Info;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels.Multifirma.Individual.Detalles
{
    /// <summary>
    /// Navigation argument for this screen. The IdOperacion and Subtitulo of FirmaPendiente drive
    /// both the detail load and the signing request.
    /// </summary>
    public class MultiFirmaIndividualConfirmingOrdenantesAmortizacionFinanciacionDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }

    public class MultiFirmaIndividualConfirmingOrdenantesAmortizacionFinanciacionDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualConfirmingOrdenantesAmortizacionFinanciacionDetalleViewModelArgs>
    {
        #region Properties
        /// <summary>
        /// Analytics flat, created in Initialize and shared by RegistrarResumenFirmaIndividualFlat
        /// and ExecuteFirmarCommand. It is null until Initialize runs.
        /// </summary>
        private PropiedadesFlat _flat = null;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _titular;
        private AmountViewModel _importe;
        private AmountViewModel _saldoPendiente;
        private AmountViewModel _totalCargo;
        private AmountViewModel _importeCancelar;
        private AmountViewModel _interesDevolver;
        private AmountViewModel _comisiones;
        private string _cuentaAsociada;
        private string _linea;
        private string _fechaVencimiento;
        /// <summary>
        /// Becomes true only when at least one signer in the response is flagged as signed. It is
        /// never reset to false afterwards.
        /// </summary>
        private bool _hayFirmasCompletadas = false;
        /// <summary>
        /// Stays null when no signer has signed, so the view should rely on HayFirmasCompletadas
        /// before reading it.
        /// </summary>
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public override bool UsarAspaParaCancelar
        {
            get { return false; }
        }
        #endregion Properties

        public MultiFirmaIndividualConfirmingOrdenantesAmortizacionFinanciacionDetalleViewModel()
        {
        }

        /// <summary>
        /// IsBusy is set inside the try and cleared in finally, so the busy indicator is reset
        /// whether loading succeeds or throws.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Created before the detail load, so the flat exists for FirmarCommand and for the
                // page view even when there is no pending item to load.
                _flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "dashboard"
                };

                var _operacion = InputParameter?.FirmaPendiente;
                // With no pending item the detail properties keep their defaults, but the summary
                // page view is still recorded, with a null subtitle.
                if (_operacion != null)
                {
                    await LoadDetalleInfo(_operacion);
                }

                // Must run after LoadDetalleInfo, because it copies Subtitulo into the flat. If
                // loading throws, this call is skipped and no page view is sent.
                RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception ex)
            {
                // navigateBack: true leaves the screen when its detail could not be loaded.
                await HandleTalvotixError(ex, navigateBack: true, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the detail by the operation id parsed as a Guid. A malformed id makes the Guid
        /// constructor throw FormatException, which reaches the catch in Initialize. A null
        /// response leaves every property untouched.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            var res = await Mvx.IoCProvider.Resolve<IConfirmingOrdenantesManager>().DetalleAmortizacionFinanciacion(new Guid(_operacion.IdOperacion));

            if (res != null)
            {
                // The subtitle comes from the list item that opened this screen, not from the
                // detail response.
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = res.UsuarioCreador;
                // The custom format gives day/month/year and 24-hour time. In .NET the '/' is
                // replaced by the current culture's date separator, and a missing date leaves the
                // property null.
                FechaOperacion = res.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
                Titular = res.TitularLinea;
                // Each amount is nullable. A missing amount leaves its field null, and the fields
                // after it are still filled.
                Importe = res.ImporteFinanciado.HasValue ? new AmountViewModel(res.ImporteFinanciado.Value.ToDouble(), "€") : null;
                // The account number is passed through OfuscarNumero before it is bound for
                // display.
                CuentaAsociada = StringToShortOfuscadoCuentaConverter.OfuscarNumero(res.CuentaAsociada);
                SaldoPendiente = res.SaldoPendiente.HasValue ? new AmountViewModel(res.SaldoPendiente.Value.ToDouble(), "€") : null;
                FechaVencimiento = res.FechaVencimientoFinanciacion?.ToString("dd/MM/yyyy HH:mm");
                TotalCargo = res.NetoTotalCargo.HasValue ? new AmountViewModel(res.NetoTotalCargo.Value.ToDouble(), "€") : null;
                ImporteCancelar = res.ImporteAmortizar.HasValue ? new AmountViewModel(res.ImporteAmortizar.Value.ToDouble(), "€") : null;
                InteresDevolver = res.InteresDevolver.HasValue ? new AmountViewModel(res.InteresDevolver.Value.ToDouble(), "€") : null;
                Comisiones = res.ComisionesModificacion.HasValue ? new AmountViewModel(res.ComisionesModificacion.Value.ToDouble(), "€") : null;
                if (res.DatosFirma.DatosFirmantes != null)
                {
                    // Only signers flagged Firmado count. The Where is evaluated again for the
                    // mapping, so the list holds exactly the signed signers in response order.
                    if (res.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(res.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }
        /// <summary>
        /// Numbers the given signers from 1 in enumeration order, so three signed signers become
        /// "Firma 1", "Firma 2" and "Firma 3". The caller filters first, so unsigned signers never
        /// take a number. An empty input returns an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            var result = new List<DatosFirmasItemViewModel>();

            var indice = 0;
            foreach (var _firma in _firmas)
            {
                indice += 1;
                DatosFirmasItemViewModel item = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {indice}",
                    IdFirmante = _firma.IdFirmante,
                    FechaCreacion = _firma.FechaFirma
                };
                result.Add(item);
            }

            return result;
        }
        #region DataProperties
        public string Subtitulo
        {
            get { return _subtitulo; }
            set { SetProperty(ref _subtitulo, value, "Subtitulo"); }
        }

        public string UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value, "UsuarioCreador"); }
        }

        public string FechaOperacion
        {
            get { return _fechaOperacion; }
            set { SetProperty(ref _fechaOperacion, value, "FechaOperacion"); }
        }

        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value, "Titular"); }
        }

        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value, "Importe"); }
        }

        public AmountViewModel SaldoPendiente
        {
            get { return _saldoPendiente; }
            set { SetProperty(ref _saldoPendiente, value, "SaldoPendiente"); }
        }

        public AmountViewModel TotalCargo
        {
            get { return _totalCargo; }
            set { SetProperty(ref _totalCargo, value, "TotalCargo"); }
        }

        public AmountViewModel ImporteCancelar
        {
            get { return _importeCancelar; }
            set { SetProperty(ref _importeCancelar, value, "ImporteCancelar"); }
        }

        public AmountViewModel InteresDevolver
        {
            get { return _interesDevolver; }
            set { SetProperty(ref _interesDevolver, value, "InteresDevolver"); }
        }

        public AmountViewModel Comisiones
        {
            get { return _comisiones; }
            set { SetProperty(ref _comisiones, value, "Comisiones"); }
        }

        public string CuentaAsociada
        {
            get { return _cuentaAsociada; }
            set { SetProperty(ref _cuentaAsociada, value, "CuentaAsociada"); }
        }

        public string Linea
        {
            get { return _linea; }
            set { SetProperty(ref _linea, value, "Linea"); }
        }

        public string FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { SetProperty(ref _fechaVencimiento, value, "FechaVencimiento"); }
        }
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value, "HayFirmasCompletadas"); }
        }
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value, "ListaFirmasCompletadas"); }
        }
        #endregion DataProperties

        #region ItemCommand
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Created on first access and cached in the field. The final false is MvvmCross's
        /// allowConcurrentExecutions, so a second tap while the task is running does not start
        /// another execution.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                return _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteConsultarBancaDigitalCommand();
                        },
                        () =>
                        {
                            return CanExecuteConsultarBancaDigitalCommand();
                        }
                        , false));
            }
        }

        /// <summary>
        /// Looks up the web banking base address from configuration, opens it as an internal page
        /// and then closes this screen. If the lookup throws, the close is skipped and the error is
        /// handled without navigating back.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var res = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate("", TipoAccion.InternalPage, res.Recurso, "", false);


                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.bank.example/forms/informacion");
            }

        }

        /// <summary>
        /// Always true, so the command is never disabled.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Built like ConsultarBancaDigitalCommand: it is cached, always executable and does not
        /// run concurrently.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteFirmarCommand();
                        },
                        () =>
                        {
                            return CanExecuteFirmarCommand();
                        }
                        , false));
            }
        }

        /// <summary>
        /// Sends this screen's single operation id to the signing screen together with _flat. The
        /// signing flow therefore reuses the transaction id, origin, term and detail set during
        /// Initialize. InputParameter and its FirmaPendiente must be non-null here, because they
        /// are read without a check.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {

                MultiFirmaIndividualFirmaViewModelArgs param = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Flat = _flat,
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(param);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.bank.example/forms/informacion");
            }

        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
        #endregion ItemCommand
        /// <summary>
        /// Back navigation closes this screen directly, without other cleanup.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #region DataLayer y Flat
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion DataLayer y Flat
        /// <summary>
        /// Fills ProcessDetail and ProcessTerm on the shared flat, then sends a state event for
        /// step 1 of the individual signing flow with status started. The product area comes from
        /// App.Usuario's user type, so App.Usuario must be set before Initialize runs.
        /// FirmarCommand passes this same flat on, so both fields are already set when signing
        /// begins.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("firma", "operaciones pendientes de firma", "firma individual", "1 resumen", "", "")
                    .WithProductType("firma")
                    .WithProductArea(App.Usuario.TipoUsuario.ToString())
                    .WithTransactionID(_flat.TransactionId)
                    .WithProcessStep("1")
                    .WithProcessType("firma")
                    .WithProcessName("operaciones pendientes firma individual")
                    .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                    .WithProcessTerm(_flat.ProcessTerm)
                    .WithProcessOrigin(_flat.ProcessOrigin)
                    .WithProcessDetail(_flat.ProcessDetail)
                    .WithEvent(1, _flat.TransactionId)
                    .Build());
        }
    }
}
