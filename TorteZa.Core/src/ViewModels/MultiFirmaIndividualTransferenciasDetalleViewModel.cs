/*
 * Shows the detail of one transfer that is waiting for signatures, and lets the user go on to sign
 * it or open a web address read from configuration. Initialize builds the shared _flat analytics
 * object and reads the pending item from InputParameter. When the item is present, it loads the
 * transfer detail through ITransferenciasManager into bindable properties and then records one
 * analytics state. Beyond copying fields, LoadDetalleInfo builds a multi-line text for
 * international commissions, detects financed transfers, lists completed signatures and picks the
 * expiry message and whether it is shown in red. FirmarCommand forwards the same _flat and the
 * operation id to the signing screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TipoAccion = TorteZa.Core.Models.TipoAccion;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments carrying the pending-signature item; Initialize accepts a null item and
    /// then loads no detail.
    /// </summary>
    public class MultiFirmaIndividualTransferenciasDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }

    public class MultiFirmaIndividualTransferenciasDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualTransferenciasDetalleViewModelArgs>
    {
        /// <summary>
        /// Created at the start of Initialize; tracking fills ProcessDetail and ProcessTerm, and
        /// FirmarCommand forwards this same instance.
        /// </summary>
        private PropiedadesFlat _flat;
        public override bool UsarAspaParaCancelar => false;

        #region VARIABLES
        #region PROPERTIES
        /// <summary>
        /// The expiry message is set, together with HayMensaje, only when the transfer has a
        /// FechaCaducidad.
        /// </summary>
        private string _mensaje;
        public string Mensaje
        {
            get { return _mensaje; }
            set { SetProperty(ref _mensaje, value); }
        }
        private bool _hayMensaje;
        public bool HayMensaje
        {
            get { return _hayMensaje; }
            set { SetProperty(ref _hayMensaje, value); }
        }

        /// <summary>
        /// True while the message is the "FechaLimiteHoy" text, and false when it shows a later
        /// limit date.
        /// </summary>
        private bool _esFechaCaducidadRoja;
        public bool EsFechaCaducidadRoja
        {
            get { return _esFechaCaducidadRoja; }
            set { SetProperty(ref _esFechaCaducidadRoja, value); }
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

        /// <summary>
        /// Holds either one formatted amount or, for international charges, several "key: value"
        /// lines; LoadDetalleInfo decides which.
        /// </summary>
        private string _comision;
        public string Comision
        {
            get { return _comision; }
            set { SetProperty(ref _comision, value); }
        }

        private string _cuentaCargo;
        public string CuentaCargo
        {
            get { return _cuentaCargo; }
            set { SetProperty(ref _cuentaCargo, value); }
        }

        /// <summary>
        /// Unlike CuentaCargo, the beneficiary IBAN is shown in full and is not passed through the
        /// masking converter.
        /// </summary>
        private string _cuentaBeneficiario;
        public string CuentaBeneficiario
        {
            get { return _cuentaBeneficiario; }
            set { SetProperty(ref _cuentaBeneficiario, value); }
        }

        private string _beneficiario;
        public string Beneficiario
        {
            get { return _beneficiario; }
            set { SetProperty(ref _beneficiario, value); }
        }

        /// <summary>
        /// True only when financing exists with an amount above zero. It decides whether
        /// ImporteFinanciado is set and also changes how the expiry message is chosen.
        /// </summary>
        private bool _esOperacionFinanciada;
        public bool EsOperacionFinanciada
        {
            get { return _esOperacionFinanciada; }
            set { SetProperty(ref _esOperacionFinanciada, value); }
        }

        private AmountViewModel _importeFinanciado;
        public AmountViewModel ImporteFinanciado
        {
            get { return _importeFinanciado; }
            set { SetProperty(ref _importeFinanciado, value); }
        }

        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }

        private List<DatosFirmasItemViewModel>? _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel>? ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value); }
        }
        #endregion

        #region COMMANDS
        private MvvmCross.Commands.IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Created on first access and cached; allowConcurrentExecutions false stops a second run
        /// from starting while one is in progress.
        /// </summary>
        public MvvmCross.Commands.IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvvmCross.Commands.MvxAsyncCommand(
                    async () => await ExecuteConsultarBancaDigitalCommand(),
                    () => CanExecuteConsultarBancaDigitalCommand(),
                    allowConcurrentExecutions: false));

        /// <summary>
        /// Reads the "BancaWeb.Url.Base" resource from configuration, opens its Recurso value as an
        /// external web page and then closes this screen. Any exception goes to HandleTalvotixError
        /// with false.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                ObtenerRecursoResponse obtenerRecursoResponse = await MvvmCross.Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty,
                        TipoAccion.ExternalWeb,
                        obtenerRecursoResponse.Recurso,
                        string.Empty);
                // Navigate is called without await, so the close starts right after the external
                // navigation is requested.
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

        private MvvmCross.Commands.IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Built the same lazy way, so repeated taps cannot open several signing screens.
        /// </summary>
        public MvvmCross.Commands.IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvvmCross.Commands.MvxAsyncCommand(
                    async () => await ExecuteFirmarCommand(),
                    () => CanExecuteFirmarCommand(),
                    allowConcurrentExecutions: false));

        /// <summary>
        /// Passes the signing screen a one-item list holding this transfer's id, along with the
        /// same _flat, so the signing step's analytics continue this process. This screen is not
        /// closed and stays beneath it.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                MultiFirmaIndividualFirmaViewModelArgs firmaIndividualFirmaArgs = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Flat = _flat,
                    Operaciones = new List<string>
                    {
                        InputParameter.FirmaPendiente.IdOperacion,
                    }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(firmaIndividualFirmaArgs);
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

        #endregion

        #region CONSTRUCTOR

        public MultiFirmaIndividualTransferenciasDetalleViewModel()
        {
        }

        #endregion

        #region MÉTODOS

        /// <summary>
        /// Here the title is always the localized "Title" text. base.Initialize runs outside the
        /// try, so its failures skip the handler below, and IsBusy is cleared in finally whatever
        /// happens.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                _flat = new PropiedadesFlat
                {
                    ProcessOrigin = "dashboard",
                };
                FirmasPendientesItemViewModel operacion = InputParameter?.FirmaPendiente;

                // A null pending item skips loading, and tracking still runs with Subtitulo unset.
                if (operacion != null) await LoadDetalleInfo(operacion);
                RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception ex)
            {
                // Errors reach HandleTalvotixError with its default second argument, whereas the
                // command handlers pass false.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Sends IdOperacion to the manager as a string. A null response leaves every property at
        /// its default. The expiry block runs last because it reads EsOperacionFinanciada, which is
        /// set earlier in this method.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.GetDetalleMovimientoTransferenciaResponse? response = await MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasManager>().GetDetalleMovimientoTransferencia(_operacion.IdOperacion);

            if (response != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = response.Operacion.NombreCreador;
                // The format gives a two-digit day and month, a four-digit year and a 24-hour
                // time, so 2:07 PM shows as 14:07.
                FechaOperacion = response.Operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");
                Concepto = response.Operacion.Concepto;
                Titular = response.Ordenante.Nombre;
                // The amount uses the issue currency symbol, while the plain commission and the
                // financed amount use the charge currency symbol.
                Importe = new AmountViewModel(response.Operacion.Importe.ToDouble(), response.Operacion.SimboloMonedaEmision);
                // With a non-empty list of international commissions, the first line holds the
                // total commission with a euro sign and each entry follows on its own line. For
                // example, a total of 12 with entries A and B gives "COMISIÓN: 12€", then "A: …",
                // then "B: …".
                if ((response.Operacion.ComisionInternacionalFormateada != null) && response.Operacion.ComisionInternacionalFormateada.Count() > 0)
                {
                    var listadoComisiones = response.Operacion.ComisionInternacionalFormateada;
                    Comision = $"COMISIÓN: {response.Operacion.Comision}€";
                    if ((response.Operacion.ComisionInternacionalFormateada != null) && response.Operacion.ComisionInternacionalFormateada.Any())
                    {
                        foreach (var comision in listadoComisiones)
                        {
                            // Each entry starts its own line, so the text never ends with a line
                            // break.
                            Comision += "\n";
                            Comision += $"{comision.Key}: {comision.Value}";
                        }
                    }
                }
                else
                {
                    // Without international entries, AmountViewModel formats the commission once
                    // with the charge currency symbol.
                    Comision = new AmountViewModel(response.Operacion.Comision, response.Operacion.SimboloMonedaCargo).ToString();
                }

                // Only the ordering account is masked; the beneficiary account below is copied as
                // it comes.
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.Ordenante.Iban);
                CuentaBeneficiario = response.Beneficiario.Iban;
                Beneficiario = response.Beneficiario.Nombre;
                // A financing amount of zero or less counts as not financed, and ImporteFinanciado
                // is then left unset.
                EsOperacionFinanciada = (response.Operacion.Financiacion != null && response.Operacion.Financiacion.Importe > 0);
                if (EsOperacionFinanciada)
                {
                    ImporteFinanciado = new AmountViewModel(response.Operacion.Financiacion.Importe.ToDouble(), response.Operacion.SimboloMonedaCargo);
                }

                // Only signers with Firmado true are listed. If the signer list is null or nobody
                // has signed, the flag stays false and the list stays null.
                if (response.DatosFirmaV2.DatosFirmantes != null)
                {
                    if (response.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }

                // Without an expiry date no message is shown. With one, the red "FechaLimiteHoy"
                // text is the starting value, and it stays for immediate transfers and for
                // financed transfers whatever the date.
                if (response.Operacion.FechaCaducidad.HasValue)
                {
                    DateTime fecha = DateTime.Today;
                    DateTime fecha2 = response.Operacion.FechaCaducidad.Value;
                    // Compares calendar dates only and ignores the time of day, so expiry tomorrow
                    // gives 1, today gives 0 and yesterday gives -1.
                    TimeSpan resultado = fecha2.Date - fecha.Date;
                    int diasDiferencia = resultado.Days;
                    Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy"));
                    HayMensaje = true;
                    EsFechaCaducidadRoja = true;
                    if (response.Operacion.TipoTransferencia != TipoTransferenciaDto.Inmediata && !EsOperacionFinanciada)
                    {
                        // One or more days ahead shows "FechaLimite" with the expiry date as
                        // dd/MM/yyyy and clears the red flag. For example, two days ahead shows
                        // that date in normal colour.
                        if (diasDiferencia > 1)
                        {
                            Mensaje = string.Format(GetLocalizedText("FechaLimite"), fecha2.Date.ToString("dd/MM/yyyy"));
                            EsFechaCaducidadRoja = false;
                        }
                        else if (diasDiferencia == 1)
                        {
                            Mensaje = string.Format(GetLocalizedText("FechaLimite"), fecha2.Date.ToString("dd/MM/yyyy"));
                            EsFechaCaducidadRoja = false;
                        }
                        else
                        {
                            // Zero or negative differences, meaning today or a past date, keep the
                            // "today" text in red.
                            Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy"));
                            EsFechaCaducidadRoja = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Labels entries "Firma 1", "Firma 2" and so on by their position in the filtered
        /// sequence, so the numbers have no gaps even when unsigned signers came between them. An
        /// empty input gives an empty list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> lDatosFirmantes = new List<DatosFirmasItemViewModel>();
            int numFirma = 0;

            foreach (var item in _firmas)
            {
                numFirma = numFirma + 1;

                DatosFirmasItemViewModel firmaDatosFirmas = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {numFirma}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma,
                };
                lDatosFirmantes.Add(firmaDatosFirmas);
            }
            return lDatosFirmantes;
        }

        /// <summary>
        /// Going back only closes this screen; no analytics are sent.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }


        /// <summary>
        /// Returns no data layer; the tracking state is sent directly by
        /// RegistrarResumenFirmaIndividualFlat instead.
        /// </summary>
        public override Dictionary<string, string>? GenerarDataLayer()
        {
            return null;
           
        }

        /// <summary>
        /// Sends the summary-step state: step 1, started status, and the user's TipoUsuario as
        /// product area. ProcessDetail and ProcessTerm are written into _flat first, so the signing
        /// screen receives the same values.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";
            TrackState(new DataLayerBuilder()
                .WithSubsections(sub1: "firma",
                                 sub2: "operaciones pendientes de firma",
                                 sub3: "firma individual",
                                 sub4: "1 resumen",
                                 sub5: string.Empty,
                                 sub6: string.Empty)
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
                .Build());
        }
        #endregion
    }
}
