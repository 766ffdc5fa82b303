/*
 * Shows the detail of a cancelled transfer that is awaiting signatures, taking the
 * pending-signature item and a signed flag as navigation arguments. Initialize copies the flag,
 * then LoadDetalleInfo fetches the cancellation detail by the item's operation id and fills the
 * bindable properties, including the list of completed signatures and an expiry warning when the
 * deadline falls today. Three commands lead away from the screen: one opens the configured web
 * banking address and closes this screen, one pushes the leave-pending confirmation with the
 * item's expiry date, and one pushes the individual signing screen for this single operation.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.Generic;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using TipoAccion = TorteZa.Core.Models.TipoAccion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the detail screen of a cancelled transfer that is awaiting signatures.
    /// </summary>
    public class MultiFirmaAnulacionTransferenciasInfoViewModelArgs
    {        
        /// <summary>
        /// Supplies the operation id used for both the detail request and signing, the subtitle,
        /// and the expiry date passed on when the operation is left pending.
        /// </summary>
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        /// <summary>
        /// Copied once into the bindable EsOperacionFirmada property at start-up.
        /// </summary>
        public bool EsOperacionFirmada { get; set; }
       
    }
    /// <summary>
    /// Shows a cancelled transfer with its completed signatures and offers to sign it, leave it
    /// pending or open the web banking site.
    /// </summary>
    public class MultiFirmaAnulacionTransferenciasInfoViewModel : BaseWizardViewModel<MultiFirmaAnulacionTransferenciasInfoViewModelArgs>
    {

        public override bool UsarAspaParaCancelar => false;
        #region "Variables Privadas"
        string _mensaje;
        bool _esFechaCaducidadRoja;
        bool _esOperacionFirmada;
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
        /// Stays false unless the detail lists at least one signer who has signed.
        /// </summary>
        private bool _hayFirmasCompletadas;
        /// <summary>
        /// Stays null until a signed signer is found, so bindings must tolerate a null list.
        /// </summary>
        List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        #endregion
        #region "Constructor"
        /// <summary>
        /// Takes no dependencies; services are resolved from Mvx.IoCProvider inside each method
        /// that needs them.
        /// </summary>
        public MultiFirmaAnulacionTransferenciasInfoViewModel() { }

        #endregion
        #region "Inicialización"

        /// <summary>
        /// Runs the base initialization first, so the title and arguments are set only after the
        /// base wizard is ready.
        /// </summary>
        public override async Task Initialize()
        {          
            await base.Initialize();
            try
            {
                // Set inside the try so that the finally block clears it even when loading throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Reads InputParameter without a null check, unlike the next line; a missing
                // argument throws and reaches the start-up error handler.
                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // With no pending item, nothing is fetched and every detail property keeps its
                // default value.
                FirmasPendientesItemViewModel _operacion = InputParameter?.FirmaPendiente;
                if (_operacion != null)
                {
                    await LoadDetalleInfo(_operacion);
                }
             }
            catch (Exception ex)
            {
                // Any failure while reading arguments or fetching the detail ends here; only this
                // call passes true, while the command handlers pass no second argument.
                await this.HandleTalvotixError(ex, true); 
            }
            finally
            {
                IsBusy = false;
            }

        }

        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // The manager is resolved on each call. The detail is looked up by the pending item's
            // operation id.
            var detalleTrfInfo = await Mvx.IoCProvider.Resolve<ITransferenciasManager>().GetDetalleMovimientoTransferenciaAnulada(_operacion.IdOperacion);

            // A null detail leaves all properties unset, so the screen shows empty fields rather
            // than an error.
            if (detalleTrfInfo != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = detalleTrfInfo.Anulacion.NombreCreador;
                // Uses a 24-hour clock with minutes; the slashes become the current culture's date
                // separator.
                FechaOperacion = detalleTrfInfo.Anulacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");
                Concepto = detalleTrfInfo.Transferencia.Concepto;
                // Titular is the transfer's ordering holder; UsuarioCreador is the creator of the
                // cancellation.
                Titular = detalleTrfInfo.Anulacion.NombreOrdenante;
                // The amount is paired with the transfer's currency so the view model can format
                // it.
                Importe = new AmountViewModel(detalleTrfInfo.Transferencia.Importe.ToDouble(), detalleTrfInfo.Transferencia.Moneda);
                // Only the debit account is masked; the beneficiary account is shown as received.
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(detalleTrfInfo.Transferencia.IbanOrdenante);
                CuentaBeneficiario = detalleTrfInfo.Transferencia.IbanBeneficiario;
                Beneficiario = detalleTrfInfo.Transferencia.NombreBeneficiario;

                // A null signer list skips the signature section entirely.
                if (detalleTrfInfo.DatosFirmaV2.DatosFirmantes != null)
                {
                    // The flag and the list are set only when at least one signer has signed;
                    // otherwise both keep their previous values.
                    if (detalleTrfInfo.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        // Filters again on Firmado, so the mapped list holds only signed entries.
                        // For example, signers [A unsigned, B signed, C signed] give B as Firma 1
                        // and C as Firma 2.
                        ListaFirmasCompletadas = MappingDatosFirmantes(detalleTrfInfo.DatosFirmaV2.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }

                // Without an expiry date, Mensaje and the red flag are left untouched.
                if (detalleTrfInfo.Anulacion.FechaCaducidad.HasValue)
                {
                    // DateTime.Today is the local date at midnight, so it is compared only by day.
                    DateTime fechaHoy = DateTime.Today;
                    DateTime fechaLimite = detalleTrfInfo.Anulacion.FechaCaducidad.Value;
                    // Compares calendar days only: an expiry later today gives 0 days and shows
                    // its time in red; any other day, past or future, clears the message.
                    if ((fechaLimite.Date - fechaHoy.Date).Days == 0)
                    {
                        // The localized text is a format string whose {0} receives the expiry
                        // time, for example 14:30.
                        Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy"),
                            fechaLimite.ToString("HH:mm"));
                       
                        EsFechaCaducidadRoja = true;
                    }
                    else
                    {
                        Mensaje = string.Empty;
                        EsFechaCaducidadRoja = false;
                    }
                }

            }

        }

        /// <summary>
        /// Numbers only the signatures passed in, so the labels run Firma 1, Firma 2 and so on in
        /// the order received, not the signer's position in the full list.
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            // An empty input yields an empty list, not null.
            List<DatosFirmasItemViewModel> _dataCollectionListaFirmas = new List<DatosFirmasItemViewModel>();
            // Incremented before use, so the numbering starts at 1.
            int aux = 0;
            foreach (var fi in _firmas)
            {
                aux++;
                DatosFirmasItemViewModel data = new DatosFirmasItemViewModel()
                {
                    NumFirma = $"Firma {aux}",
                    IdFirmante = fi.IdFirmante,
                    FechaCreacion = fi.FechaFirma
                };
                _dataCollectionListaFirmas.Add(data);
            }
            return _dataCollectionListaFirmas;
        }

        #endregion
        #region "Getters y Setters"
        /// <summary>
        /// Every property below uses SetProperty, which raises PropertyChanged only when the value
        /// actually changes, so assigning an equal value does not refresh the bindings.
        /// </summary>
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


        /// <summary>
        /// A plain List, so the view sees changes only when the whole list is reassigned, not when
        /// items are added to it.
        /// </summary>
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }

        #endregion
        #region "ICommands"
        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        private IMvxAsyncCommand _dejarPendienteCommand;
        private IMvxAsyncCommand _firmarCommand;
        #endregion
        #region Command Bindings
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                // Created on first access and cached, so every binding receives the same command
                // instance.
                return _consultarBancaDigitalCommand = _consultarBancaDigitalCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteConsultarBancaDigitalCommand();
                },
                    () => CanExecuteConsultarBancaDigitalCommand()
                    );
            }
        }
        #endregion
        #region Command Execute   
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // Reads the address stored under the configuration key BancaWeb.Url.Base; a failed
                // lookup is caught below, and the screen stays open.
                ObtenerRecursoResponse response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                // Opens the base web banking address read from configuration, then closes this
                // screen.
                Navigate(String.Empty, TipoAccion.ExternalWeb, response.Recurso);
                // Closing after launching the external site means that returning to the app shows
                // the previous screen, not this detail.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }            
        }

        /// <summary>
        /// Always true, like the other two CanExecute methods, so the buttons are never disabled
        /// and no can-execute refresh is needed.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }
        #endregion
        #region Command Bindings
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                // Built lazily and cached in the same way as the other commands.
                return _dejarPendienteCommand = _dejarPendienteCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteDejarPendienteCommand();
                },
                    () => CanExecuteDejarPendienteCommand()
                    );
            }
        }
        #endregion
        #region Command Execute   
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                // HasError false makes the shared confirmation screen show the left-pending state;
                // EsMultifirma marks that it was reached from multi-signature.
                DejarPendienteAnularTransferenciaConfirmacionViewModelArgs args = new DejarPendienteAnularTransferenciaConfirmacionViewModelArgs()
                { HasError = false, FechaCaducidad = this.InputParameter.FirmaPendiente.FechaCaducidad, EsMultifirma = true}; // Le ponemos false para que deje a pendiente. Misma pantalla que la msmultifirma.
                // Pushes the confirmation screen on top without closing this one. The expiry date
                // comes from the navigation argument, not from the fetched detail.
                await _navigationService.Navigate<DejarPendienteAnularTransferenciaConfirmacionViewModel, DejarPendienteAnularTransferenciaConfirmacionViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }            
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }
        #endregion
        #region Command Bindings
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteFirmarCommand();
                },
                    () => CanExecuteFirmarCommand()
                    );
            }
        }
        #endregion
        #region Command Execute   
        private async Task ExecuteFirmarCommand()
        {

            try
            {
          
                 // The signing screen takes a list of operations; here it always receives a single
                 // element, the current operation id.
                 MultiFirmaIndividualFirmaViewModelArgs multifirmaIndividualFirmaViewModelArgs = new MultiFirmaIndividualFirmaViewModelArgs()
                 { 
                     Operaciones= new List<string>(){ InputParameter.FirmaPendiente.IdOperacion}
                 };

                // Pushes the signing screen and leaves this one on the stack. Errors from building
                // the arguments or from navigating go to the common handler.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(multifirmaIndividualFirmaViewModelArgs);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }           
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
        #endregion
        #region "Métodos Privados"
        /// <summary>
        /// Back closes only this screen, unlike the confirmation screens that return to the root.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
        #endregion

    }
}
