/*
 * Shows the summary of a new account-certificate request before it is signed, built entirely from
 * the wizard arguments passed in. Initialize copies the account, certificate type, language,
 * balance and charge account from InputParameter, splits the holders list by Titularidad code into
 * three lists with visibility flags, builds the deadline message from the simulation's expiry date
 * and formats the commission text. Two commands then leave the screen: ContinuarCommand forwards
 * the same data to the signature step and records an analytics state, while DejarPendienteCommand
 * asks the certificates manager to leave the operation pending by its IdOperacion and opens a
 * confirmation screen. Cancelling asks for confirmation, tracks the exit and closes the whole
 * wizard.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard step that receives NuevoCertificadoCuentaDetalleViewModelArgs as InputParameter;
    /// every bindable property below is set once in Initialize and is not recomputed afterwards.
    /// </summary>
    public class NuevoCertificadoCuentaDetalleViewModel : BaseReturnableWizardViewModel<NuevoCertificadoCuentaDetalleViewModelArgs>
    {
        private string _TipoCertificado;
        private string _CuentaCertificado;
        private List<TitularDetalle> _Titulares;
        private bool _TitularesVisible;
        private List<TitularDetalle> _Usufructarios;
        private bool _UsufructariosVisible;
        private List<TitularDetalle> _Fiadores;
        private bool _FiadoresVisible;
        private string _ImporteComision;
        private string _Idioma;
        private string _mensaje;
        /// <summary>
        /// Set true only when the expiry date is today; every other expiry case leaves it false.
        /// </summary>
        private bool _esFechaCaducidadRoja;
        private string _FechaOperacion;
        private string _cuentaCargoCertificado;
        private string _FechaSaldoStr;
        private AmountViewModel _Saldo;
        private bool _esCertificadoSaldo;
        private bool _dejarPendienteVisible;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public NuevoCertificadoCuentaDetalleViewModel()
        {
        }

        /// <summary>
        /// Fills every display property from InputParameter. Any exception goes to
        /// HandleTalvotixError with true, and IsBusy is cleared in the finally block whether
        /// loading succeeded or not.
        /// </summary>
        public override async Task Initialize()
        {
            // Base initialization runs before the try, so a failure there is not caught by the
            // handler below and happens before IsBusy is set.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                var operativasManager = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasManager>();

                // The pending option is shown only when both conditions hold: the login type is
                // one of the two credentialed types, and the operations manager allows
                // Cuentas_NuevoCertificadoCuenta. Any other login type hides it whatever the rule
                // says.
                this.DejarPendienteVisible = (App.Usuario.TipoUsuario == TipoDeLogin.PruebaDeVidaResidenteConCredenciales || App.Usuario.TipoUsuario == TipoDeLogin.UsuarioConCredenciales)
                                                && operativasManager.ReglaPermitada(TipoOperativa.Cuentas_NuevoCertificadoCuenta);

                CuentaCertificado = InputParameter?.NumCuentaSeleccionada;
                TipoCertificado = InputParameter?.TipoCertificadoSeleccionadoDescripcion;
                EsCertificadoSaldo = InputParameter.EsCertificadoSaldo;
                Idioma = InputParameter?.IdiomaSeleccionadoDescripcion;
                FechaSaldoStr = InputParameter?.FechaSaldoStr;
                // Saldo is converted to double and wrapped as an AmountViewModel in euros; when
                // the simulation or its Saldo is absent the property is null.
                Saldo = InputParameter?.SimularResponse?.Saldo is not null ? new AmountViewModel(Convert.ToDouble(InputParameter?.SimularResponse?.Saldo), "€") : null;
                CuentaCargoCertificado = InputParameter?.NumCuentaCargoSeleccionada;

                // Holders are split by their Titularidad code: "T" goes to Titulares, "U" to
                // Usufructarios and "F" to Fiadores. An entry with any other code appears in none
                // of the three lists.
                Titulares = InputParameter?.Titulares.Where(u => u.Titularidad == "T").ToList();
                TitularesVisible = Titulares != null && Titulares.Any();
                Usufructarios = InputParameter?.Titulares.Where(u => u.Titularidad == "U").ToList();
                // Usufructuaries and guarantors are hidden for balance certificates even when
                // their lists have entries, while Titulares show whenever at least one exists.
                UsufructariosVisible = Usufructarios != null && Usufructarios.Any() && !EsCertificadoSaldo;
                Fiadores = InputParameter?.Titulares.Where(u => u.Titularidad == "F").ToList();
                FiadoresVisible = Fiadores != null && Fiadores.Any() && !EsCertificadoSaldo;

                // When the simulation has no expiry date, Mensaje and EsFechaCaducidadRoja keep
                // their defaults of null and false.
                if (InputParameter?.SimularResponse?.FechaCaducidad != null)
                {
                    DateTime today = DateTime.Today;
                    DateTime? fechaCaducidad = InputParameter?.SimularResponse?.FechaCaducidad?.Date;
                    // Both sides are truncated to midnight, so the difference is a whole number of
                    // days whatever the time of day; for an expiry tomorrow at 09:00 checked today
                    // at 23:00, diasRestantes is 1.
                    TimeSpan? diasFechaCaducidad = fechaCaducidad - today.Date;

                    int diasRestantes = diasFechaCaducidad.Value.Days;

                    // Values at or below one are handled case by case: 0 means the deadline is
                    // today, 1 means tomorrow, and any negative value (already past) falls to
                    // default.
                    if (diasRestantes <= 1)
                    {
                        switch (diasRestantes)
                        {
                            case 0:
                                // Expiring today shows only the hour and minute, e.g. "14:30", and
                                // is the only case that sets the red flag.
                                Mensaje = string.Format(GetLocalizedText("FechaLimiteHoy"), InputParameter?.SimularResponse?.FechaCaducidad?.ToString("HH:mm"));
                                EsFechaCaducidadRoja = true;
                                break;

                            case 1:
                                Mensaje = string.Format(GetLocalizedText("FechaLimite"), InputParameter?.SimularResponse?.FechaCaducidad?.Date.ToString("dd/MM/yyyy"));
                                EsFechaCaducidadRoja = false;
                                break;
                            default:
                                // A past expiry leaves an empty message.
                                Mensaje = string.Empty;
                                EsFechaCaducidadRoja = false;
                                break;
                        }
                    }
                    else
                    {
                        // Two or more days ahead uses the same date-only text as the one-day case.
                        Mensaje = string.Format(GetLocalizedText("FechaLimite"), InputParameter?.SimularResponse?.FechaCaducidad?.Date.ToString("dd/MM/yyyy"));
                        EsFechaCaducidadRoja = false;
                    }
                }

                // Formatted first with the text that includes IVA, the amount rendered with two
                // decimals; e.g. 3.5 gives 3.50, using the current culture's decimal separator.
                ImporteComision = string.Format(GetLocalizedText("ImporteComisionValorIVA"), InputParameter?.SimularResponse?.ImporteComision.ToString("F2"));

                // A zero commission replaces that text with the variant without IVA. With no
                // simulation the comparison is null against 0, which is false, so the IVA text
                // stays.
                if (InputParameter?.SimularResponse?.ImporteComision == 0)
                    ImporteComision = string.Format(GetLocalizedText("ImporteComisionValor"), InputParameter?.SimularResponse?.ImporteComision.ToString("F2"));

                // The operation date is the device's local date at load time, not a value taken
                // from the simulation.
                this.FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy");
            }
            catch (Exception ex)
            {
                // The true argument is passed only here, for load failures; both command handlers
                // call HandleTalvotixError without it.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Cleared on every path, so the busy indicator cannot stay on after an exception.
                IsBusy = false;
            }
        }
        public string TipoCertificado
        {
            get => _TipoCertificado;
            set => SetProperty(ref _TipoCertificado, value);
        }
        public string CuentaCertificado
        {
            get => _CuentaCertificado;
            set => SetProperty(ref _CuentaCertificado, value);
        }
        public List<TitularDetalle> Titulares
        {
            get => _Titulares;
            set => SetProperty(ref _Titulares, value);
        }
        public bool TitularesVisible
        {
            get => _TitularesVisible;
            set => SetProperty(ref _TitularesVisible, value);
        }
        public List<TitularDetalle> Usufructarios
        {
            get => _Usufructarios;
            set => SetProperty(ref _Usufructarios, value);
        }
        public bool UsufructariosVisible
        {
            get => _UsufructariosVisible;
            set => SetProperty(ref _UsufructariosVisible, value);
        }
        public List<TitularDetalle> Fiadores
        {
            get => _Fiadores;
            set => SetProperty(ref _Fiadores, value);
        }
        public bool FiadoresVisible
        {
            get => _FiadoresVisible;
            set => SetProperty(ref _FiadoresVisible, value);
        }
        public string ImporteComision
        {
            get => _ImporteComision;
            set => SetProperty(ref _ImporteComision, value);
        }
        public string Idioma
        {
            get => _Idioma;
            set => SetProperty(ref _Idioma, value);
        }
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
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }
        public string CuentaCargoCertificado
        {
            get => _cuentaCargoCertificado;
            set => SetProperty(ref _cuentaCargoCertificado, value);
        }
        public string FechaSaldoStr
        {
            get => _FechaSaldoStr;
            set => SetProperty(ref _FechaSaldoStr, value);
        }
        public AmountViewModel Saldo
        {
            get => _Saldo;
            set => SetProperty(ref _Saldo, value);
        }
        public bool EsCertificadoSaldo
        {
            get => _esCertificadoSaldo;
            set => SetProperty(ref _esCertificadoSaldo, value);
        }

        public bool DejarPendienteVisible
        {
            get => _dejarPendienteVisible;
            set => SetProperty(ref _dejarPendienteVisible, value);
        }


        /// <summary>
        /// Created lazily on first read of the property and reused afterwards.
        /// </summary>
        private IMvxAsyncCommand _DejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand
        {
            get
            {
                // Built once; the can-execute callback always returns true, and the false argument
                // is MvxAsyncCommand's allowConcurrentExecutions, so a second tap while the task
                // runs does not start another execution.
                _DejarPendienteCommand = _DejarPendienteCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteDejarPendienteCommand();
                }, () =>
                {
                    return CanExecuteDejarPendienteCommand();
                }, false);
                return _DejarPendienteCommand;
            }
        }

        /// <summary>
        /// Asks the certificates manager to leave the simulated operation pending, identified only
        /// by SimularResponse.IdOperacion, then opens the confirmation screen whether or not the
        /// response reports an error.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                var certificadosCuentaManager = MvvmCross.Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();

                var request = new DejarPendienteOperacionCertificadoCuentaRequest
                {
                    IdOperacion = InputParameter.SimularResponse.IdOperacion
                };
                var response = await certificadosCuentaManager.DejarPendienteCertificadoCuenta(request);

                // response.Error is passed through as HasError, so the confirmation screen, not
                // this one, shows the outcome; EsMultifirma is fixed to false for this flow.
                var args = new DejarPendienteCertificadoConfirmacionViewModelArgs
                {
                    HasError = response.Error,
                    FechaCaducidad = InputParameter?.SimularResponse?.FechaCaducidad,
                    EsMultifirma = false,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<DejarPendienteCertificadoConfirmacionViewModel, DejarPendienteCertificadoConfirmacionViewModelArgs>(args, null);
            }
            catch (Exception ex)
            {
                // Exceptions from resolution, the request or navigation are reported here and the
                // user stays on this screen.
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }


        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Same lazy, single-instance construction as DejarPendienteCommand, with a
                // can-execute that always returns true.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteContinuarCommand();
                }, () =>
                {
                    return CanExecuteContinuarCommand();
                }, false);
                return _continuarCommand;
            }
        }
        /// <summary>
        /// Forwards the selected inputs plus values already computed here (the formatted commission
        /// text, the split holder lists and Saldo) to the signature step, so any change to how
        /// Initialize builds them reaches that step too.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                var args = new NuevoCertificadoCuentaFirmaViewModelArgs
                {
                    NumCuentaSeleccionada = InputParameter?.NumCuentaSeleccionada,
                    NumCuentaCargoSeleccionada = InputParameter?.NumCuentaCargoSeleccionada,
                    TipoCertificadoSeleccionadoDescripcion = InputParameter?.TipoCertificadoSeleccionadoDescripcion,
                    EsCertificadoSaldo = InputParameter.EsCertificadoSaldo,
                    IdiomaSeleccionadoDescripcion = InputParameter?.IdiomaSeleccionadoDescripcion,
                    ImporteComision = ImporteComision,
                    Titulares = Titulares,
                    Usufructuarios = Usufructarios,
                    Fiadores = Fiadores,
                    IdOperacion = InputParameter.SimularResponse.IdOperacion,
                    FechaSaldoStr = FechaSaldoStr,
                    Saldo = Saldo,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<NuevoCertificadoCuentaFirmaViewModel, NuevoCertificadoCuentaFirmaViewModelArgs>(args);



                // Runs only after the navigation task completes; if Navigate throws, the catch
                // skips this tracking.
                RegistrarResumenOperacionFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }


        /// <summary>
        /// Returns whatever the wizard-closing presentation change returns when the user confirms;
        /// declining leaves the user on this step and returns false.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            bool confirmarSalir =  await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("WizardCancelMessage"),
                                                                                        GetLocalizedSharedText("WizardCancelTitle"),
                                                                                        GetLocalizedSharedText("WizardCancelYes"),
                                                                                        GetLocalizedSharedText("WizardCancelNo"));

            if (confirmarSalir)
            {
                // The exit is recorded before the wizard is closed.
                RegistrarAvisoSalirFlat();

                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
         
            return false;
        }

        /// <summary>
        /// Returns null; this screen's analytics are sent explicitly by the two Registrar methods
        /// through TrackState.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records step 5 ("resumen operación") of the certificate request as in progress, tagging
        /// event 5 with the Flat transaction id. All Flat reads are null-conditional, so missing
        /// Flat data passes null to the builder instead of throwing here.
        /// </summary>
        private void RegistrarResumenOperacionFlat()
        {
            TrackState(new DataLayerBuilder()
                   .WithSubsections("cuentas", "certificados", "solicitud certificado titularidad", "5 resumen operación")
                   .WithProductName("certificado titularidad")
                   .WithProductType("cuentas")
                   .WithProductCode("")
                   .WithProcessStep("5")
                   .WithProcessType("operativa cliente")
                   .WithProcessName("solicitud certificado titularidad")
                   .WithProcessStatus("en curso")
                   .WithEvent(5, InputParameter?.Flat?.TransactionId)
                   .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                   .WithTransactionID(InputParameter?.Flat?.TransactionId)
                   .Build());
        }

        /// <summary>
        /// Records the exit warning with no process step, status or event, unlike the summary
        /// record; origin and transaction id come from Flat in the same null-conditional way.
        /// </summary>
        private void RegistrarAvisoSalirFlat()
        {
            TrackState(new DataLayerBuilder()
                   .WithSubsections("cuentas", "certificados", "solicitud certificado titularidad", "aviso salir : step 4] ")
                   .WithProductName("certificado titularidad")
                   .WithProductType("cuentas")
                   .WithProductCode("")
                   .WithProcessType("operativa cliente")
                   .WithProcessName("solicitud certificado titularidad")
                   .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                   .WithTransactionID(InputParameter?.Flat?.TransactionId)
                   .Build());
        }
    }
}
