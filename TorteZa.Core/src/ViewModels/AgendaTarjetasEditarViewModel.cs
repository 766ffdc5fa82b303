/*
 * Edits the holder name and alias of a saved card in two steps. The Siguiente command checks the
 * current fields for invalid characters and, if they pass, freezes them into TarjetaValidada. The
 * GuardarCambios command then hands that frozen copy to the signing screen. Every editable
 * property re-queries both commands' CanExecute on each change, so the buttons follow edits as
 * they are typed. Initialize must run first, because both checks compare the fields against the
 * card in InputParameter to decide whether anything changed. Cancel and back navigation simply
 * close this screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasEditarViewModel : BaseReturnableWizardViewModel<AgendaTarjetasEditarViewModelArgs>
    {
        /// <summary>
        /// Tells whether a text has invalid characters; used on the holder name always and on the
        /// alias only when one is given.
        /// </summary>
        private readonly IValidatorService _validatorService;
        private string _titular;
        private string _errorTitularStr;
        private string _alias;
        private string _errorAliasStr;
        private string _numTarjeta;
        private bool _tarjetaExpanded;
        private IMvxAsyncCommand _siguienteTarjetaCommand;
        /// <summary>
        /// Snapshot of the fields taken at the last successful validation. It is null until then,
        /// which keeps GuardarCambiosCommand disabled.
        /// </summary>
        private AgendaTarjetasItemViewModel _tarjetaValidada;
        private IMvxAsyncCommand _guardarCambiosCommand;
        private IMvxAsyncCommand _cancelarCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public AgendaTarjetasEditarViewModel(IValidatorService validatorService)
        {
            _validatorService = validatorService;
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                TarjetaExpanded = true;
                // Null or empty card values become string.Empty. Each assignment also runs its
                // setter, so both commands' enabled state is recomputed during Initialize.
                Titular = !string.IsNullOrEmpty(this.InputParameter?.AgendaTarjeta.Nombre) ? this.InputParameter?.AgendaTarjeta.Nombre : string.Empty;
                Alias = !string.IsNullOrEmpty(this.InputParameter?.AgendaTarjeta.Alias) ? this.InputParameter?.AgendaTarjeta.Alias : string.Empty;
                NumTarjeta = !string.IsNullOrEmpty(this.InputParameter?.AgendaTarjeta.NumeroTarjeta) ? this.InputParameter?.AgendaTarjeta.NumeroTarjeta : string.Empty;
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

        public string Titular 
        {             
            get => _titular; 
            set
            {
                // Raising CanExecuteChanged on both commands after every change keeps the
                // Siguiente and save buttons in step with typing. Without it the view would keep a
                // stale enabled state.
                SetProperty(ref _titular, value);
                SiguienteTarjetaCommand.RaiseCanExecuteChanged();
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }
        public string ErrorTitularStr 
        {             
            get => _errorTitularStr; 
            set => SetProperty(ref _errorTitularStr, value);
        }

        public string Alias 
        { 
            get => _alias; 
            set
            {
                SetProperty(ref _alias, value);
                SiguienteTarjetaCommand.RaiseCanExecuteChanged();
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }
        public string ErrorAliasStr
        {
            get => _errorAliasStr;
            set => SetProperty(ref _errorAliasStr, value);
        }

        public string NumTarjeta 
        { 
            get => _numTarjeta; 
            set
            {
                // NumTarjeta takes part in neither CanExecute check, but it is copied into
                // TarjetaValidada.
                SetProperty(ref _numTarjeta, value);
                SiguienteTarjetaCommand.RaiseCanExecuteChanged();
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }

        public bool TarjetaExpanded
        {
            get => _tarjetaExpanded;
            set => SetProperty(ref _tarjetaExpanded, value);
        }

        /// <summary>
        /// Built lazily on first access. The property setters touch it too, so it may first be
        /// created while Initialize assigns the fields.
        /// </summary>
        public IMvxAsyncCommand SiguienteTarjetaCommand => _siguienteTarjetaCommand ?? (_siguienteTarjetaCommand = new MvxAsyncCommand(async () => await ExecuteSiguienteTarjetaCommand(), () => CanExecuteSiguienteTarjetaCommand()));

        private async Task ExecuteSiguienteTarjetaCommand()
        {
            try
            {
                // The holder name is always checked. An empty alias is allowed, so its error is
                // cleared instead of being validated.
                ValidarTitular();

                if (!string.IsNullOrEmpty(Alias))
                    ValidarAlias();
                else
                    ErrorAliasStr = string.Empty;

                // Both error strings being empty means both checks passed. Only then is the card
                // section collapsed and the snapshot taken.
                if (string.IsNullOrEmpty(ErrorTitularStr) && string.IsNullOrEmpty(ErrorAliasStr))
                {
                    TarjetaExpanded = false;
                    // Id comes from the original card, while the other values are the current
                    // fields. Assigning TarjetaValidada re-evaluates the save command.
                    TarjetaValidada = new AgendaTarjetasItemViewModel()
                    {
                        Id = InputParameter.AgendaTarjeta.Id,
                        Nombre = Titular,
                        Alias = Alias,
                        NumeroTarjeta = NumTarjeta
                    };

                    ErrorTitularStr = string.Empty;
                    ErrorAliasStr = string.Empty;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Enabled when there is a holder name and the holder name or alias differs from the
        /// original card. Example: with original Nombre "Ana" and Alias "Casa", typing Alias "Piso"
        /// enables it, and typing "Casa" back disables it again.
        /// </summary>
        private bool CanExecuteSiguienteTarjetaCommand()
        {
            return !string.IsNullOrEmpty(Titular) && (InputParameter?.AgendaTarjeta?.Nombre != Titular || InputParameter?.AgendaTarjeta?.Alias != Alias);
        }

        private void ValidarTitular()
        {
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
                SetProperty(ref _tarjetaValidada, value);
                // The save button depends on this snapshot, so its state is refreshed whenever the
                // snapshot is replaced.
                GuardarCambiosCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand GuardarCambiosCommand => _guardarCambiosCommand ?? (_guardarCambiosCommand = new MvxAsyncCommand(async () => await ExecuteGuardarCambiosCommand(), () => CanExecuteGuardarCambiosCommand()));

        private async Task ExecuteGuardarCambiosCommand()
        {
            try
            {
                // Passes the validated snapshot, not the live fields.
                // CanExecuteGuardarCambiosCommand enables this only while the two are equal.
                var agendaTarjetasEditarFirmaViewModelArgs = new AgendaTarjetasEditarFirmaViewModelArgs() { AgendaTarjeta = TarjetaValidada };

                await this._navigationService.Navigate<AgendaTarjetasEditarFirmaViewModel, AgendaTarjetasEditarFirmaViewModelArgs>(agendaTarjetasEditarFirmaViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteGuardarCambiosCommand()
        {
            if (TarjetaValidada == null) return false;
            // Save also needs a prior validation: a null TarjetaValidada keeps it disabled even
            // when the fields changed. The validated copy must also match the current fields, so
            // editing after validation disables save until the user validates again.
            return !string.IsNullOrEmpty(TarjetaValidada.Nombre) && TarjetaValidada.Nombre == Titular && TarjetaValidada.Alias == Alias && (InputParameter.AgendaTarjeta.Nombre != Titular || InputParameter.AgendaTarjeta.Alias != Alias);
        }

        public IMvxAsyncCommand CancelarCommand => _cancelarCommand ?? (_cancelarCommand = new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand()));

        private async Task ExecuteCancelarCommand()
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

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation behaves the same as the cancel command.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await CancelarCommand.ExecuteAsync();
        }
    }
}
