/*
 * Shows the detail of one pending transfer cancellation that the user may sign, and tracks that
 * summary step for analytics. Initialize creates the shared _flat analytics state, loads the
 * detail when a list item was passed, then records the summary. LoadDetalleInfo fills the bindable
 * properties, the signed-signers block and a warning for a deadline that falls today.
 * FirmarCommand opens the signing screen with the same _flat instance.
 * ConsultarBancaDigitalCommand opens web banking and closes this screen.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TipoAccion = TorteZa.Core.Models.TipoAccion;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the list item that was selected; if FirmaPendiente is null, Initialize skips loading
    /// but still tracks the summary.
    /// </summary>
    public class MultiFirmaIndividualAnulacionTransferenciasDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }

    public class MultiFirmaIndividualAnulacionTransferenciasDetalleViewModel :
        BaseWizardViewModel<MultiFirmaIndividualAnulacionTransferenciasDetalleViewModelArgs>
    {
        /// <summary>
        /// Created in Initialize with ProcessOrigin "dashboard"; tracking later sets ProcessDetail
        /// and ProcessTerm on it, and the signing screen receives this same object.
        /// </summary>
        private PropiedadesFlat _flat;

        private string _mensaje;
        /// <summary>
        /// Set to true only when FechaCaducidad falls on the current calendar day.
        /// </summary>
        private bool _esFechaCaducidadRoja;
        private string _subtitulo;
        private string _usuarioCreador;
        private string _fechaOperacion;
        private string _concepto;
        private string _titular;
        private AmountViewModel _importe;
        private string _cuentaCargo;
        private string _cuentaBeneficiario;
        private string _beneficiario;
        /// <summary>
        /// Set together with ListaFirmasCompletadas: when no entry is signed, this stays false and
        /// the list stays null.
        /// </summary>
        private bool _hayFirmasCompletadas;
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaIndividualAnulacionTransferenciasDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            // Awaited outside the try, so an exception from the base initialization is not handled
            // by this method's catch.
            await base.Initialize();

            try
            {
                // Cleared in the finally block, so the busy state ends whether loading succeeds or
                // throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                _flat = new PropiedadesFlat
                {
                    ProcessOrigin = "dashboard"
                };

                // The null-conditional covers both a missing InputParameter and a missing
                // FirmaPendiente.
                var _firma = InputParameter?.FirmaPendiente;

                if (_firma != null)
                {
                    await LoadDetalleInfo(_firma);
                }

                // Runs after loading so that Subtitulo is already set; if loading throws, control
                // jumps to the catch and this step is not tracked.
                RegistrarResumenFirmaIndividualFlat();
            }
            catch (Exception e)
            {
                // Errors from loading or tracking pass true as the second argument, while the
                // command handlers below use the single-argument call.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // Unlike the payment screen, the id is passed as a string and a single manager call
            // serves every transfer cancellation.
            var response = await Mvx.IoCProvider.Resolve<ITransferenciasManager>().
                GetDetalleMovimientoTransferenciaAnulada(_operacion.IdOperacion);

            // A null response leaves every property at its default, so the screen shows empty
            // fields and no signatures block.
            if (response != null)
            {
                Subtitulo = _operacion.Subtitulo;
                // Anulacion and Transferencia are both read without null checks, so a response
                // missing either one throws into Initialize's catch.
                UsuarioCreador = response.Anulacion.NombreCreador;
                // FechaCreacion is non-nullable here and is shown as day/month/year with a 24-hour
                // time, for example "05/03/2024 14:30".
                FechaOperacion = response.Anulacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");
                Concepto = response.Transferencia.Concepto;
                Titular = response.Anulacion.NombreOrdenante;
                // Importe is built from the transfer amount and currency in the response,
                // converted to double for display.
                Importe = new AmountViewModel(response.Transferencia.Importe.ToDouble(), response.Transferencia.Moneda);
                // The ordering IBAN is masked, while the beneficiary IBAN on the next line is
                // shown in full.
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.Transferencia.IbanOrdenante);
                CuentaBeneficiario = response.Transferencia.IbanBeneficiario;
                Beneficiario = response.Transferencia.NombreBeneficiario;

                // This response carries signers under DatosFirmaV2. The same rule applies: the
                // block is only shown when at least one entry has Firmado true.
                if (response.DatosFirmaV2.DatosFirmantes != null)
                {
                    if (response.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado == true));
                    }
                }

                //Para calcular fecha limite de caducidad.
                if (response.Anulacion.FechaCaducidad.HasValue)
                {
                    // Both dates are cut to their day before subtracting, so only calendar days
                    // count. A deadline today at 23:59 gives 0; one tomorrow at 00:01 gives 1.
                    DateTime fechaActual = DateTime.Today;
                    DateTime fechaCaducidad = response.Anulacion.FechaCaducidad.Value;
                    // Worked case: a deadline two days ahead at 09:00 gives (deadline date −
                    // today's date).Days = 2, which takes the else branch and clears the message.
                    int diasRestantes = (fechaCaducidad.Date - fechaActual.Date).Days;

                    // Only a deadline falling today shows the red warning with its time. A past
                    // deadline gives a negative count and is treated like a future one. With no
                    // FechaCaducidad at all, Mensaje stays null instead of empty.
                    if (diasRestantes == 0)
                    {
                        // The localized template receives only the hour and minute of the
                        // deadline; a deadline at 18:45 passes "18:45" into its placeholder.
                        Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy"), fechaCaducidad.ToString("HH:mm"));
                        EsFechaCaducidadRoja = true;
                    }
                    else
                    {
                        // Set explicitly so that the message and the red flag stay consistent
                        // whenever a deadline exists.
                        Mensaje = string.Empty;
                        EsFechaCaducidadRoja = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same positional numbering as in the payment screen: labels count only the signed
        /// entries, in the order the service returns them.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(
            IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> listDatosFirmas = new List<DatosFirmasItemViewModel>();
            // The counter is incremented before use, so the first label is "Firma 1" and an empty
            // input returns an empty list.
            int cont = 0;
            foreach (var item in _firmas)
            {
                cont++;
                DatosFirmasItemViewModel firma = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {cont}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };

                listDatosFirmas.Add(firma);
            }

            return listDatosFirmas;
        }

        #region Propiedades

        public string Mensaje
        {
            get => _mensaje;
            set => SetProperty(ref _mensaje, value);
        }

        public bool EsFechaCaducidadRoja
        {
            get => _esFechaCaducidadRoja;
            set => SetProperty(ref _esFechaCaducidadRoja, value);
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

        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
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

        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }

        public string CuentaBeneficiario
        {
            get => _cuentaBeneficiario;
            set => SetProperty(ref _cuentaBeneficiario, value);
        }

        public string Beneficiario
        {
            get => _beneficiario;
            set => SetProperty(ref _beneficiario, value);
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

        #region Commands

        private IMvxAsyncCommand _consultarBancaDigitalCommand;

        /// <summary>
        /// Created on first access and then cached, so every binding gets the same command
        /// instance.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand =
            new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));

        /// <summary>
        /// Reads the web banking base URL from the "BancaWeb.Url.Base" configuration resource,
        /// opens it as an external web page, and then closes this screen; if any step throws, the
        /// screen stays open and the error is handled.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                var ObtenerRecursoResponse = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                // Navigate is not awaited, so Close is requested right after the external
                // navigation is started.
                Navigate(string.Empty, TipoAccion.ExternalWeb, ObtenerRecursoResponse.Recurso, string.Empty, false);

                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Always returns true, so this check never disables the button.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;

        /// <summary>
        /// Cached lazily in the same way as ConsultarBancaDigitalCommand.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand =
            new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // Only the current operation id is sent, wrapped in a one-element list, together
                // with this screen's _flat.
                MultiFirmaIndividualFirmaViewModelArgs ArgInd = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Flat = _flat,
                    Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(ArgInd);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Back navigation only closes this screen; it does not move to an earlier wizard step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        /// <summary>
        /// Returns no data layer; this screen records its tracking through TrackState in
        /// RegistrarResumenFirmaIndividualFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }


        /// <summary>
        /// Called even when no detail loaded, so the summary step is always tracked. In that case
        /// ProcessDetail is empty.
        /// </summary>
        private void RegistrarResumenFirmaIndividualFlat()
        {
            _flat.ProcessDetail = Subtitulo;
            _flat.ProcessTerm = "operativa";
            // Records process step "1" with status iniciado; the same TransactionId fills both the
            // transaction field and event 1, so later steps can be correlated with this one.
            TrackState(
               new DataLayerBuilder()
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
                   .Build());
        }
    }
}
