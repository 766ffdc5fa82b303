/*
 * Loads the detail of one account certificate operation, identified by InputParameter.IdOperacion,
 * through ICertificadosCuentaManager and exposes its fields as bindable properties for the detail
 * screen. Initialize must finish before the commands are useful: it fills every property that the
 * sign command later copies into navigation arguments, and it derives the visibility flags from
 * the operation's state and interveners. The sign command moves on to the continue-signature
 * screen. The cancel command asks for confirmation, deletes the operation and opens a confirmation
 * or error screen. The two remaining commands toggle a temporary menu flag and return to the root
 * presentation.
 */
using TorteZa.Core;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels
{
    public class ConsultarCertificadoCuentaDetalleViewModel : BaseReturnableWizardViewModel<ConsultarCertificadoCuentaDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => false;

        #region Propiedades

        /// <summary>
        /// Backing fields for the bindable properties below. They are written only through
        /// SetProperty, so bound views are notified when a value changes.
        /// </summary>
        private bool _FirmarVisible;
        private bool _AnularVisible;
        private bool _esCertificadoSaldo;
        private string _Estado;
        private string _TipoCertificado;
        private string _CuentaCertificado;
        private List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TitularDetalle> _Titulares;
        private bool _TitularesVisible;
        private List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TitularDetalle> _Usufructarios;
        private bool _UsufructariosVisible;
        private List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TitularDetalle> _Fiadores;
        private bool _FiadoresVisible;
        private string _FechaConsultaSaldo;
        private AmountViewModel _Saldo;
        private string _Idioma;
        private string _CuentaCargo;
        private string _ImporteComision;
        private string _FechaSolicitud;
        private IMvxAsyncCommand _FirmarCommand;
        private IMvxAsyncCommand _AnularCommand;
        private IMvxAsyncCommand _MostrarMenuCommand;
        private bool _MostrarMenuVisible;
        private IMvxAsyncCommand _volverCommand;

        #endregion Propiedades

        public ConsultarCertificadoCuentaDetalleViewModel() : base()
        {

        }

        /// <summary>
        /// Fetches the operation once and maps it onto the properties, with IsBusy raised for the
        /// duration. Any exception from the fetch or the mapping goes to HandleTalvotixError with
        /// its second argument set to true, and the finally block clears IsBusy in every case.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The manager is resolved from the IoC container on each call rather than held in
                // a field.
                var operacion = await Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>().ObtenerDetalleCertificadoCuenta(InputParameter.IdOperacion);

                // Signing is offered only when the operation exists, its state is Iniciada or
                // FirmaPendiente, DatosFirma is present and DatosFirma.IsFirmaUsuarioPendiente is
                // true. Example: Iniciada with a pending user signature gives true, while
                // Finalizada gives false whatever DatosFirma holds.
                FirmarVisible = (operacion != null && ((operacion.Estado == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.EstadosOperacionCertificadosDto.Iniciada) || (operacion.Estado == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.EstadosOperacionCertificadosDto.FirmaPendiente))) && (operacion.DatosFirma != null) ? operacion.DatosFirma.IsFirmaUsuarioPendiente : false;
                // Cancelling is offered under exactly the same conditions as signing.
                AnularVisible = FirmarVisible;
                Estado = GetDescripcionEstado(operacion.Estado);
                // The enum name is kept as text, and this same string is passed on to both the
                // sign and the confirmation screens.
                TipoCertificado = operacion?.TipoCertificado.ToString();
                CuentaCertificado = operacion?.Cuenta;
                // True only for the Saldo certificate type; this flag later hides the usufructuary
                // and guarantor sections.
                EsCertificadoSaldo = (operacion?.TipoCertificado == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TipoCertificadoEnum.Saldo);
                // Each intervener DTO is copied field by field into a TitularDetalle, so the three
                // role lists below can be filtered from a single list.
                var auxList = new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TitularDetalle>();
                foreach (Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.IntervinientesCertificadosCuentaDto titular in operacion?.Intervinientes)
                {
                    Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TitularDetalle titularElement = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TitularDetalle();
                    titularElement.Titularidad = titular.Titularidad;
                    titularElement.Nif = titular.Nif;
                    titularElement.Nombre = titular.Nombre;
                    titularElement.NumeroRelacion = titular.NumeroRelacion;
                    titularElement.Nici = titular.Nici;
                    auxList.Add(titularElement);
                }
                // Interveners are split by their Titularidad code: "T" for Titulares, "U" for
                // Usufructarios and "F" for Fiadores. Interveners with any other code appear in
                // none of the lists. ToList never returns null, so each visibility flag depends in
                // practice on Any().
                Titulares = auxList.Where(u => u.Titularidad == "T").ToList();
                TitularesVisible = Titulares != null ? Titulares.Any() : false;
                Usufructarios = auxList.Where(u => u.Titularidad == "U").ToList();
                // On a balance certificate the usufructuary section stays hidden even when it has
                // entries. Example: interveners T, T, U on a Saldo certificate give two visible
                // titulares and one hidden usufructuary.
                UsufructariosVisible = Usufructarios != null && Usufructarios.Any() && !EsCertificadoSaldo;
                Fiadores = auxList.Where(u => u.Titularidad == "F").ToList();
                FiadoresVisible = Fiadores != null && Fiadores.Any() && !EsCertificadoSaldo;
                // Formats the date as day/month/four-digit year. When no balance date is present,
                // the property gets an empty string.
                FechaConsultaSaldo = operacion.FechaConsultaSaldo.HasValue ? (operacion?.FechaConsultaSaldo.Value.ToString("dd/MM/yyyy")) : string.Empty;
                Saldo = (operacion?.Saldo.HasValue == true && operacion?.Divisa != null) ? new AmountViewModel(Convert.ToDouble(operacion?.Saldo), operacion?.Divisa) : null;
                Idioma = operacion?.IdiomaDescripcion;
                CuentaCargo = operacion?.CuentaCargo;
                // A commission above zero uses the ImporteComisionValorIVA template, and any other
                // value uses ImporteComisionValor. In both cases the amount is formatted with two
                // decimals, so 12.5 becomes "12.50" and zero becomes "0.00".
                ImporteComision = operacion?.Comision > 0 ? string.Format(GetLocalizedText("ImporteComisionValorIVA"), operacion.Comision.ToString("F2")) : string.Format(GetLocalizedText("ImporteComisionValor"), operacion.Comision.ToString("F2"));
                // Unlike FechaConsultaSaldo, a missing signature date leaves this property null
                // rather than an empty string.
                FechaSolicitud = operacion.FechaFirma.HasValue ? operacion?.FechaFirma?.ToString("dd/MM/yyyy") : null;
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
        /// Maps a state to fixed display text. This text is hard-coded and does not pass through
        /// GetLocalizedText. Any state without a case returns an empty string.
        /// </summary>
        private string GetDescripcionEstado(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.EstadosOperacionCertificadosDto estado)
        {
            var strEstado = string.Empty;
            switch (estado)
            {
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.EstadosOperacionCertificadosDto.Eliminada: strEstado = "Eliminada"; break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.EstadosOperacionCertificadosDto.Error: strEstado = "Error"; break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.EstadosOperacionCertificadosDto.Finalizada: strEstado = "Finalizada"; break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.EstadosOperacionCertificadosDto.FirmaCancelada: strEstado = "Firma Cancelada"; break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.EstadosOperacionCertificadosDto.FirmaPendiente: strEstado = "Firma Pendiente"; break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.EstadosOperacionCertificadosDto.Iniciada: strEstado = "Iniciada"; break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.EstadosOperacionCertificadosDto.NoAutorizada: strEstado = "No Autorizada"; break;
                case Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.EstadosOperacionCertificadosDto.Procesando: strEstado = "Procesando"; break;
                default: break;
            }

            return strEstado;
        }

        #region Getters & Setters

        /// <summary>
        /// Each property below follows the same pattern. SetProperty updates the backing field and
        /// raises a change notification only when the new value differs from the old one.
        /// </summary>
        public bool FirmarVisible
        {
            get { return _FirmarVisible; }
            set
            {
                SetProperty(ref _FirmarVisible, value);
            }
        }

        public bool AnularVisible
        {
            get { return _AnularVisible; }
            set
            {
                SetProperty(ref _AnularVisible, value);
            }
        }

        public bool EsCertificadoSaldo
        {
            get { return _esCertificadoSaldo; }
            set
            {
                SetProperty(ref _esCertificadoSaldo, value);
            }
        }

        public string Estado
        {
            get { return _Estado; }
            set
            {
                SetProperty(ref _Estado, value);
            }
        }

        public string TipoCertificado
        {
            get { return _TipoCertificado; }
            set
            {
                SetProperty(ref _TipoCertificado, value);
            }
        }

        public string CuentaCertificado
        {
            get { return _CuentaCertificado; }
            set
            {
                SetProperty(ref _CuentaCertificado, value);
            }
        }

        public List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TitularDetalle> Titulares
        {
            get { return _Titulares; }
            set
            {
                SetProperty(ref _Titulares, value);
            }
        }

        public bool TitularesVisible
        {
            get { return _TitularesVisible; }
            set
            {
                SetProperty(ref _TitularesVisible, value);
            }
        }

        public List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TitularDetalle> Usufructarios
        {
            get { return _Usufructarios; }
            set
            {
                SetProperty(ref _Usufructarios, value);
            }
        }

        public bool UsufructariosVisible
        {
            get { return _UsufructariosVisible; }
            set
            {
                SetProperty(ref _UsufructariosVisible, value);
            }
        }

        public List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TitularDetalle> Fiadores
        {
            get { return _Fiadores; }
            set
            {
                SetProperty(ref _Fiadores, value);
            }
        }

        public bool FiadoresVisible
        {
            get { return _FiadoresVisible; }
            set
            {
                SetProperty(ref _FiadoresVisible, value);
            }
        }

        public string FechaConsultaSaldo
        {
            get { return _FechaConsultaSaldo; }
            set
            {
                SetProperty(ref _FechaConsultaSaldo, value);
            }
        }

        public AmountViewModel Saldo
        {
            get { return _Saldo; }
            set
            {
                SetProperty(ref _Saldo, value);
            }
        }

        public string Idioma
        {
            get { return _Idioma; }
            set
            {
                SetProperty(ref _Idioma, value);
            }
        }

        public string CuentaCargo
        {
            get { return _CuentaCargo; }
            set
            {
                SetProperty(ref _CuentaCargo, value);
            }
        }

        public string ImporteComision
        {
            get { return _ImporteComision; }
            set
            {
                SetProperty(ref _ImporteComision, value);
            }
        }

        public string FechaSolicitud
        {
            get { return _FechaSolicitud; }
            set
            {
                SetProperty(ref _FechaSolicitud, value);
            }
        }
        #endregion Getters & Setters

        #region Acciones Commands

        #region Firmar

        /// <summary>
        /// The command is created lazily on first access and then reused. Its can-execute check
        /// always returns true, so visibility is controlled by FirmarVisible rather than by the
        /// command itself.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _FirmarCommand ?? (_FirmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));

        /// <summary>
        /// Carries the values already shown on this screen forward to the continue-signature flow,
        /// so Initialize must have filled them first. IsBusy is raised while navigating and cleared
        /// in the finally block.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // ImporteComision is passed as the already formatted string, and FechaSaldoStr as
                // the formatted date, not as raw values. Flat is read with a null-conditional,
                // unlike IdOperacion.
                var navParams = new NuevoCertificadoCuentaContinuarFirmaViewModelArgs
                {
                    NumCuentaSeleccionada = this.CuentaCertificado,
                    NumCuentaCargoSeleccionada = this.CuentaCargo,
                    TipoCertificadoSeleccionadoDescripcion = this.TipoCertificado,
                    EsCertificadoSaldo = this.EsCertificadoSaldo,
                    IdiomaSeleccionadoDescripcion = this.Idioma,
                    ImporteComision = this.ImporteComision,
                    Titulares = this.Titulares,
                    Usufructuarios = this.Usufructarios,
                    Fiadores = this.Fiadores,
                    IdOperacion = this.InputParameter.IdOperacion,
                    FechaSaldoStr = this.FechaConsultaSaldo,
                    Saldo = this.Saldo,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<NuevoCertificadoCuentaContinuarFirmaViewModel, NuevoCertificadoCuentaContinuarFirmaViewModelArgs>(navParams);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        #endregion Firmar

        #region Anular

        public IMvxAsyncCommand AnularCommand => _AnularCommand ?? (_AnularCommand = new MvxAsyncCommand(async () => await ExecuteAnularCommand(), () => CanExecuteAnularCommand()));

        /// <summary>
        /// Runs only after the user confirms in the dialog. If the user declines, nothing is
        /// deleted, no navigation occurs and the method only reaches the finally block.
        /// </summary>
        private async Task ExecuteAnularCommand()
        {
            try
            {
                // The four localized strings supply the dialog's message, title and two button
                // labels, in the order the call expects them.
                var resultConfirmation = await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("AnularCertificadoDescripcion"), GetLocalizedText("AnularCertificado"), GetLocalizedText("AnularAlert"), GetLocalizedText("Cancelar"));
                if (resultConfirmation)
                {
                    // Deletes the operation through the same manager that loaded it, keyed by the
                    // same IdOperacion.
                    var res = await Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>().BorrarCertificadoCuenta(InputParameter.IdOperacion);
                    // Success requires a non-null result with Borrada set. A null result and
                    // Borrada false both lead to the error screen below.
                    if (res != null && res.Borrada)
                    {
                        // Only the certificate type text is handed to the confirmation screen.
                        ConsultarCertificadoCuentaConfirmacionViewModelArgs navParams = new ConsultarCertificadoCuentaConfirmacionViewModelArgs
                        {
                            TipoCertificado = this.TipoCertificado
                        };
                        await _navigationService.Navigate<ConsultarCertificadoCuentaConfirmacionViewModel, ConsultarCertificadoCuentaConfirmacionViewModelArgs>(navParams);
                    }
                    else
                    {
                        var navP = new ConsultarCertificadoCuentaErrorViewModelArgs
                        {
                            Title = GetLocalizedText("ErrorTitle"),
                        };
                        await _navigationService.Navigate<ConsultarCertificadoCuentaErrorViewModel, ConsultarCertificadoCuentaErrorViewModelArgs>(navP);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the dialog, the deletion or the navigation reaches this
                // handler, which is called without the extra flag used in Initialize.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteAnularCommand()
        {
            return true;
        }
        #endregion Anular

        #region MostrarMenu

        public IMvxAsyncCommand MostrarMenuCommand => _MostrarMenuCommand ?? (_MostrarMenuCommand = new MvxAsyncCommand(async () => await ExecuteMostrarMenuCommand(), () => CanExecuteMostrarMenuCommand()));

        /// <summary>
        /// Flips the menu flag, waits three seconds and then forces it to false. Starting from
        /// false, the menu shows for three seconds and then hides again.
        /// </summary>
        private async Task ExecuteMostrarMenuCommand()
        {
            try
            {
                MostrarMenuVisible = !MostrarMenuVisible;
                await Task.Delay(3000);
                MostrarMenuVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteMostrarMenuCommand()
        {
            return true;
        }

        /// <summary>
        /// Bindable flag driven only by MostrarMenuCommand.
        /// </summary>
        public bool MostrarMenuVisible
        {
            get { return _MostrarMenuVisible; }
            set
            {
                SetProperty(ref _MostrarMenuVisible, value);
            }
        }



        #endregion MostrarMenu

        #region Volver

        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => await ExecuteVolverCommand(), () => CanExecuteVolverCommand()));

        /// <summary>
        /// Sends a RootViewPresentationHint to the presenter instead of closing this view model.
        /// Exceptions from the presenter are passed to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverCommand()
        {
            return true;
        }

        #endregion Volver
        #endregion Acciones Commands

        /// <summary>
        /// Back navigation closes only this view model, whereas VolverCommand asks the presenter to
        /// return to the root.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
