/*
 * Drives the form step for adding a prepaid card. The user enters a holder, an optional alias and
 * a 16-digit number; the next command validates them locally and then through
 * IAgendaTarjetasManager, and the new-card command routes the validated entry onward. Initialize
 * reads the wizard arguments to decide whether the add-to-agenda toggle is shown. Each input
 * setter re-raises both commands' CanExecute, and each error setter recomputes TarjetaEnabled from
 * all three errors, so these setters together keep the buttons and the section state in step.
 * TarjetaValidada is created only after a successful remote check, and it is the value carried to
 * whichever screen comes next.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Exceptions;
using MvvmCross.Logging;
using System.Text.RegularExpressions;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasNuevaTarjetaViewModel : BaseReturnableWizardViewModel<AgendaTarjetasNuevaTarjetaViewModelArgs>
    {
        private readonly IValidatorService _validatorService;

        private readonly IAgendaTarjetasManager _agendasTarjetasManager;

        /// <summary>
        /// Copied from the arguments in Initialize; together with AgregarAgenda they choose the
        /// destination in ExecuteNuevaTarjetaCommand.
        /// </summary>
        private bool _isTraspaso;
        private bool _isTransferenciaPeriodica;
        private bool _checkAgregarAgendaVisible;
        private bool _AgregarAgenda;

        private IMvxAsyncCommand _agregarAgendaCommand;
        private string _titular;
        private string _errorTitularStr;
        private string _alias;
        private string _errorAliasStr;
        private string _numTarjeta;
        private string _errorNumTarjetaStr;
        private bool _tarjetaExpanded;
        private bool _tarjetaEnabled;
        private IMvxAsyncCommand _siguienteTarjetaCommand;
        /// <summary>
        /// Set only after the manager accepts the number. NuevaTarjetaCommand stays disabled while
        /// this is null.
        /// </summary>
        private AgendaTarjetasItemViewModel _tarjetaValidada;
        private IMvxAsyncCommand _nuevaTarjetaCommand;
        private IMvxAsyncCommand _cancelarCommand;
        protected override bool IsNonReturnableCheckpoint =>
                  false;
        public override bool UsarAspaParaCancelar => true;


        public AgendaTarjetasNuevaTarjetaViewModel(IValidatorService validatorService, IAgendaTarjetasManager agendasTarjetasManager)
        {
            this._validatorService = validatorService;
            this._agendasTarjetasManager = agendasTarjetasManager;

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Missing arguments count as neither a transfer nor a periodic transfer, so the
                // toggle stays hidden.
                IsTraspaso = InputParameter?.IsTraspaso ?? false;
                IsTransferenciaPeriodica = InputParameter?.IsTransferenciaPeriodica ?? false;

                // The toggle is shown only for the transfer and periodic-transfer flows. Otherwise
                // AgregarAgenda stays false unless its command is run.
                if (IsTraspaso || IsTransferenciaPeriodica)
                    CheckAgregarAgendaVisible = true;

                // The card section starts open and editable. TarjetaEnabled later follows the
                // error setters, and TarjetaExpanded is closed after a successful validation.
                TarjetaExpanded = true;
                TarjetaEnabled = true;
            }
            catch (Exception exception)
            {
                // Errors during loading are passed with true, while every command handler below
                // passes false.
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Propiedades
        public bool IsTraspaso
        {
            get => _isTraspaso;
            set => SetProperty(ref _isTraspaso, value);
        }

        public bool IsTransferenciaPeriodica
        {
            get => _isTransferenciaPeriodica;
            set => SetProperty(ref _isTransferenciaPeriodica, value);
        }

        public bool CheckAgregarAgendaVisible
        {
            get => _checkAgregarAgendaVisible;
            set => SetProperty(ref _checkAgregarAgendaVisible, value);
        }
        public bool AgregarAgenda
        {
            get => _AgregarAgenda;
            set => SetProperty(ref _AgregarAgenda, value);
        }
        #endregion

        #region Commands
        public IMvxAsyncCommand AgregarAgendaCommand
        {
            get
            {
                // Created lazily on first access and then reused; every command in this class
                // follows the same pattern.
                _agregarAgendaCommand = _agregarAgendaCommand ?? new MvxAsyncCommand(async () => await ExecuteAgregarAgendaCommand(), () => CanExecuteAgregarAgendaCommand());
                return _agregarAgendaCommand;
            }
        }

        private async Task ExecuteAgregarAgendaCommand()
        {
            try
            {
                // Toggles the value rather than setting it, so each run flips the choice that
                // ExecuteNuevaTarjetaCommand reads to decide between direct use and the signature
                // step.
                AgregarAgenda = !AgregarAgenda;
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanExecuteAgregarAgendaCommand()
        {
            return true;
        }
        #endregion

        public string Titular
        {
            get => _titular;
            set
            {
                // After the value is stored, both commands re-evaluate CanExecute; reading the
                // command properties creates them if needed. Editing the holder after validation
                // makes it differ from TarjetaValidada.Nombre and disables NuevaTarjetaCommand.
                SetProperty(ref _titular, value);
                (SiguienteTarjetaCommand as IMvxCommand).RaiseCanExecuteChanged();
                (NuevaTarjetaCommand as IMvxCommand).RaiseCanExecuteChanged();

            }
        }

        /// <summary>
        /// A non-empty error collapses the card section into its disabled state. Once all errors
        /// are empty the section is enabled again.
        /// </summary>
        public string ErrorTitularStr
        {
            get => _errorTitularStr;
            set
            {
                SetProperty(ref _errorTitularStr, value);

                // Example: if ErrorAliasStr is non-empty, clearing ErrorTitularStr still leaves
                // TarjetaEnabled false. It becomes true only when the last of the three errors is
                // cleared.
                TarjetaEnabled = string.IsNullOrEmpty(_errorTitularStr) && string.IsNullOrEmpty(_errorAliasStr) && string.IsNullOrEmpty(_errorNumTarjetaStr);
            }
        }

        public string Alias
        {
            get => _alias;
            set
            {
                // Alias is not compared by CanExecuteNuevaTarjetaCommand, so changing it after
                // validation leaves the new-card button enabled.
                SetProperty(ref _alias, value);
                (SiguienteTarjetaCommand as IMvxCommand).RaiseCanExecuteChanged();
                (NuevaTarjetaCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        public string ErrorAliasStr
        {
            get => _errorAliasStr;
            set
            {
                SetProperty(ref _errorAliasStr, value);

                TarjetaEnabled = string.IsNullOrEmpty(_errorTitularStr) && string.IsNullOrEmpty(_errorAliasStr) && string.IsNullOrEmpty(_errorNumTarjetaStr);
            }
        }

        public string NumTarjeta
        {
            get => _numTarjeta;
            set
            {
                // Changing the number after validation makes it differ from
                // TarjetaValidada.NumeroTarjeta, so NuevaTarjetaCommand disables until the card is
                // checked again.
                SetProperty(ref _numTarjeta, value);
                (SiguienteTarjetaCommand as IMvxCommand).RaiseCanExecuteChanged();
                (NuevaTarjetaCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        public string ErrorNumTarjetaStr
        {
            get => _errorNumTarjetaStr;
            set
            {
                SetProperty(ref _errorNumTarjetaStr, value);

                TarjetaEnabled = string.IsNullOrEmpty(_errorTitularStr) && string.IsNullOrEmpty(_errorAliasStr) && string.IsNullOrEmpty(_errorNumTarjetaStr);
            }
        }

        public bool TarjetaExpanded
        {
            get => _tarjetaExpanded;
            set
            {
                SetProperty(ref _tarjetaExpanded, value);
            }
        }

        public bool TarjetaEnabled
        {
            get => _tarjetaEnabled;
            set
            {
                SetProperty(ref _tarjetaEnabled, value);
            }
        }

        public IMvxAsyncCommand SiguienteTarjetaCommand
        {
            get
            {
                _siguienteTarjetaCommand = _siguienteTarjetaCommand ?? new MvxAsyncCommand(async () => await ExecuteSiguienteTarjetaCommand(), () => CanExecuteSiguienteTarjetaCommand());
                return _siguienteTarjetaCommand;
            }
        }

        private async Task ExecuteSiguienteTarjetaCommand()
        {
            try
            {
                // All three fields are validated before any result is checked, so every field
                // error shows at once instead of stopping at the first.
                this.ValidarTitular();
                this.ValidarNumTarjeta();
                // An empty alias is allowed. Any stale alias error is cleared so it cannot block
                // the check below.
                if (!string.IsNullOrEmpty(Alias))
                {
                    this.ValidarAlias();
                }
                else
                {
                    ErrorAliasStr = string.Empty;
                }

                // The remote check is reached only when local validation left no error; otherwise
                // the messages set above are all the user sees.
                if (string.IsNullOrEmpty(ErrorNumTarjetaStr) && string.IsNullOrEmpty(ErrorTitularStr) && string.IsNullOrEmpty(ErrorAliasStr))
                {
                    // Only the number goes to remote validation; the holder and alias are checked
                    // locally only.
                    var validarTarjetaResponse = await _agendasTarjetasManager.ValidarTarjetaPrepago(this.NumTarjeta);
                    if (validarTarjetaResponse.IsValid)
                    {
                        // Collapsing the section puts the validated entry in its place. The alias
                        // falls back to the localized no-alias text when the field is empty.
                        TarjetaExpanded = false;
                        TarjetaValidada = new AgendaTarjetasItemViewModel()
                        {
                            Nombre = Titular,
                            Alias = string.IsNullOrEmpty(Alias) ? GetLocalizedText("SinAlias") : Alias,
                            NumeroTarjeta = NumTarjeta
                        };
                        // The errors are cleared after TarjetaValidada is assigned. The setters
                        // enable the section only when all three errors are empty.
                        ErrorNumTarjetaStr = string.Empty;
                        ErrorTitularStr = string.Empty;
                        ErrorAliasStr = string.Empty;
                    }
                    else
                    {
                        // A rejected number leaves TarjetaValidada and the error texts unchanged
                        // and only shows an informational error dialog.
                        string titulo = GetLocalizedText("TituloDialog");
                        await _navigationService.ShowConfirmationDialogAsync(
                                    GetLocalizedText("DescripcionDialog"),
                                    titulo,
                                    GetLocalizedText("OkTextDialog"),
                                    null,
                                    "laf_info_error",
                                    ConfirmationButtonStyle.Azul,
                                    ConfirmationButtonStyle.Blanco,
                                    textMensajeAligment: TextMensajeAligment.Left
                                    );
                    }
                }

            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanExecuteSiguienteTarjetaCommand()
        {
            // Only the holder and the number gate the button; the alias may stay empty.
            return !string.IsNullOrEmpty(Titular) && !string.IsNullOrEmpty(NumTarjeta);
        }

        private void ValidarNumTarjeta()
        {
            // The regex alone also accepts an empty string, so the length check is what requires
            // exactly 16 characters. For example, a number typed with spaces in groups of four is
            // 19 characters long and fails.
            bool isValid = NumTarjeta.Length == 16 && Regex.IsMatch(NumTarjeta, @"^[0-9]*$");
            ErrorNumTarjetaStr = isValid ? string.Empty : GetLocalizedText("ErrorNumeroTarjeta");

            // The duplicate check runs only for a well-formed number, and only when the arguments
            // carry existing entries.
            if (isValid && InputParameter?.AgendaTarjetas?.Any() == true)
            {
                foreach (var tarjeta in InputParameter.AgendaTarjetas)
                {
                    // This is a substring match: any stored number that contains the entered
                    // digits counts as a duplicate. The loop does not stop at a match; further
                    // matches only rewrite the same message.
                    if (tarjeta.NumeroTarjeta.Contains(NumTarjeta))
                    {
                        ErrorNumTarjetaStr = GetLocalizedText("ErrorDuplicadoTarjeta");
                    }
                }
            }
        }

        private void ValidarTitular()
        {
            // IValidatorService decides which characters are invalid. An empty error string means
            // the holder passed.
            ErrorTitularStr = _validatorService.ContieneCaracterInvalido(Titular) ? GetLocalizedText("ErrorTitular") : string.Empty;
        }

        private void ValidarAlias()
        {
            ErrorAliasStr = _validatorService.ContieneCaracterInvalido(Alias) ? GetLocalizedText("ErrorAlias") : string.Empty;
        }


        public AgendaTarjetasItemViewModel TarjetaValidada
        {
            get => _tarjetaValidada;
            set
            {
                // Re-raising here re-evaluates NuevaTarjetaCommand against the new entry as soon
                // as it is assigned.
                SetProperty(ref _tarjetaValidada, value);
                (NuevaTarjetaCommand as IMvxCommand).RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand NuevaTarjetaCommand
        {
            get
            {
                _nuevaTarjetaCommand = _nuevaTarjetaCommand ?? new MvxAsyncCommand(async () => await ExecuteNuevaTarjetaCommand(), () => CanExecuteNuevaTarjetaCommand());
                return _nuevaTarjetaCommand;
            }
        }

        private async Task ExecuteNuevaTarjetaCommand()
        {
            try
            {
                // Routing example: with AgregarAgenda false and IsTraspaso true, the entry goes
                // straight to a transfer screen. With AgregarAgenda true, in any flow, both direct
                // branches are skipped and the flow ends at the signature step.
                if (AgregarAgenda == false && this.IsTraspaso)
                {
                    // The transfer source is either the selected account or the selected card. If
                    // both or neither are set, no navigation happens.
                    if (InputParameter.cuentaSeleccionada != null && InputParameter.TarjetaSeleccionada == null)
                    {
                        var saveViewModelArgs = new TraspasosTarjetasDesdeCuentaViewModelArgs()
                        {
                            AgendaTarjeta = TarjetaValidada,
                            cuentaSeleccionada = InputParameter.cuentaSeleccionada
                        };
                        await _navigationService.Navigate<TraspasosTarjetasDesdeCuentaViewModel, TraspasosTarjetasDesdeCuentaViewModelArgs>(saveViewModelArgs);
                    }
                    else if (InputParameter.TarjetaSeleccionada != null && InputParameter.cuentaSeleccionada == null)
                    {
                        var saveViewModelArgs = new TraspasosTarjetasDesdeTarjetaViewModelArgs()
                        {
                            TarjetaAgenda = TarjetaValidada,
                            NumeroTarjetaSeleccionada = InputParameter.TarjetaSeleccionada.Numero
                        };
                        await _navigationService.Navigate<TraspasosTarjetasDesdeTarjetaViewModel, TraspasosTarjetasDesdeTarjetaViewModelArgs>(saveViewModelArgs);
                    }
                }
                else
                {
                    // In a periodic transfer the entry is used directly as destination only when
                    // the transfer starts from an account; that account's IBAN becomes the origin.
                    if (AgregarAgenda == false && this.IsTransferenciaPeriodica && InputParameter.cuentaSeleccionada != null &&
                        InputParameter.TarjetaSeleccionada == null)
                    {
                        TransferenciasPeriodicasCrearViewModelArgs saveViewModelArgs1 = new TransferenciasPeriodicasCrearViewModelArgs()
                        {
                            IsDestinoAgendaTarjetas = true,
                            NuevaAgendaTarjeta = TarjetaValidada,
                            CuentaOrigen = InputParameter?.cuentaSeleccionada.Iban
                        };
                        await this._navigationService.Navigate<TransferenciasPeriodicasCrearViewModel, TransferenciasPeriodicasCrearViewModelArgs>(saveViewModelArgs1);
                    }
                    else
                    {

                        // All remaining cases go to the signature screen, which gets the flow
                        // flags and selections unchanged, or false and null when there are no
                        // arguments.
                        var saveViewModelArgs = new AgendaTarjetasNuevaTarjetaFirmaViewModelArgs
                        {
                            AgendaTarjeta = TarjetaValidada,
                            IsTraspaso = InputParameter != null ? InputParameter.IsTraspaso : false,
                            IsTransferenciaPeriodica = InputParameter != null ? InputParameter.IsTransferenciaPeriodica : false,
                            cuentaSeleccionada = InputParameter?.cuentaSeleccionada,
                            TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada
                        };
                        await _navigationService.Navigate<AgendaTarjetasNuevaTarjetaFirmaViewModel, AgendaTarjetasNuevaTarjetaFirmaViewModelArgs>(saveViewModelArgs);
                    }
                }
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanExecuteNuevaTarjetaCommand()
        {
            // Enabled only for the entry from the last successful check, and only while its holder
            // and number still match the fields.
            if (TarjetaValidada == null) return false;

            // Example: after validating, change one digit of NumTarjeta. The numbers now differ,
            // and the button stays disabled until the next command succeeds again.
            return TarjetaValidada.Nombre == Titular && TarjetaValidada.NumeroTarjeta == NumTarjeta;
        }
        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                _cancelarCommand = _cancelarCommand ?? new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand());
                return _cancelarCommand;
            }
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Cancel only closes this view model; the entered data is not passed anywhere.
                await _navigationService.Close(this);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        public override async Task OnBackNavigation()
        {
            // Back navigation reuses the cancel command, so back and cancel behave the same way.
            await CancelarCommand.ExecuteAsync(null);
        }
    }
}
