/*
 * Backs a dialog that shows a title, a message and one text input, and closes with whether the
 * user confirmed plus the current text. Initialize copies the optional arguments into bindable
 * properties, falling back to a localized Aceptar for the OK text. OK is enabled only for
 * non-blank text of at most 25 characters, checked again on every text change. Dismiss is enabled
 * only while Dismissible is set. Close, cancel and dismiss all end in the same close with Ok
 * false.
 */
using MvvmCross.Commands; 
using MvvmCross.Localization; 
using MvvmCross.Navigation;

using System; 
using System.Threading.Tasks;

using MvvmCross.ViewModels;
using MvvmCross.IoC;
using MvvmCross;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Dialog input. Every member is optional, since Initialize reads the object through
    /// null-conditional access.
    /// </summary>
    public class EditarAliasDialogViewModelArgs
    {
        public string Titulo { get; set; }
        public string Mensaje { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
        public bool Dismissible { get; set; }
        public string HintTextoInput { get; set; }
        public string TextoInput { get; set; }
    }

    /// <summary>
    /// Returned on close. Ok is true only from the OK command, and TextoInput carries the text as
    /// it was at that moment, even when the dialog is cancelled.
    /// </summary>
    public class EditarAliasDialogViewModelReturnArgs
    {
        public bool Ok { get; set; }
        public string TextoInput { get; set; }

        public EditarAliasDialogViewModelReturnArgs(bool ok, string textoInput)
        {
            Ok = ok;
            TextoInput = textoInput;
        }
    }

    public class EditarAliasDialogViewModel : BaseViewModel<EditarAliasDialogViewModelArgs, EditarAliasDialogViewModelReturnArgs>
    {
        private string _cerrarText;
        private string _titulo;
        private string _mensaje;
        private string _okText;
        private string _HintTextoInput;
        private string _cancelText;
        private bool _dismissible;
        private string _TextoInput;


        /// <summary>
        /// A null InputParameter leaves the texts null and Dismissible false. Only OkText falls
        /// back to shared localized text; CancelText stays null when it is not given.
        /// </summary>
        public override Task Initialize()
        {
            CerrarText = GetLocalizedSharedText("Cerrar");

            Titulo = InputParameter?.Titulo;
            Mensaje = InputParameter?.Mensaje;
            OkText = InputParameter?.OkText ?? GetLocalizedSharedText("Aceptar");
            CancelText = InputParameter?.CancelText;
            Dismissible = InputParameter?.Dismissible ?? false;
            HintTextoInput = InputParameter?.HintTextoInput;
            TextoInput = InputParameter?.TextoInput;

            return base.Initialize();
        }

        public string CerrarText
        {
            get => _cerrarText;
            set => SetProperty(ref _cerrarText, value);
        }

        public string Titulo
        {
            get => _titulo;
            set => SetProperty(ref _titulo, value);
        }

        public string Mensaje
        {
            get => _mensaje;
            set => SetProperty(ref _mensaje, value);
        }

        public string OkText
        {
            get => _okText;
            set => SetProperty(ref _okText, value);
        }

        public string HintTextoInput
        {
            get => _HintTextoInput;
            set => SetProperty(ref _HintTextoInput, value);
        }

        public string CancelText
        {
            get => _cancelText;
            set => SetProperty(ref _cancelText, value);
        }

        public bool Dismissible
        {
            get => _dismissible;
            set
            {
                SetProperty(ref _dismissible, value);
                // Notifying the dismiss command keeps its enabled state, which reads Dismissible,
                // in step with this property.
                DismissCommand.RaiseCanExecuteChanged();
            }
        }

        public string TextoInput
        {
            get => _TextoInput;
            set 
            {
                SetProperty(ref _TextoInput, value);
                // Each text change re-runs the OK validation, so the button enables or disables as
                // the user types.
                OKCommand.RaiseCanExecuteChanged();
            }
        }


        /////////////////////////////////////COMMANDS//////////////////////////////////////
        private IMvxAsyncCommand _oKCommand;
        public IMvxAsyncCommand OKCommand
        {
            get
            {
                return _oKCommand ?? (_oKCommand = new MvxAsyncCommand(ExecuteOKCommandAsync,
                                                                        CanExecuteOKCommandAsync));
            }
        }

        private async Task ExecuteOKCommandAsync()
        {
            await _navigationService.Close(this, new EditarAliasDialogViewModelReturnArgs(ok: true, TextoInput));
        }

        private bool CanExecuteOKCommandAsync()
        {

            // For example, "   " is rejected as whitespace, a 25-character alias passes and a
            // 26-character one fails. A null text is rejected before Length is read.
            return !string.IsNullOrWhiteSpace(TextoInput) && TextoInput.Length <= 25;
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(ExecuteCerrarCommandAsync));
            }
        }

        private async Task ExecuteCerrarCommandAsync()
        {
            // Closing without confirming still hands back the current text, with Ok set to false.
            await _navigationService.Close(this, new EditarAliasDialogViewModelReturnArgs(ok: false, TextoInput));
        }

        private IMvxCommand _dismissCommand;
        public IMvxCommand DismissCommand
        {
            get
            {
                // Dismissal delegates to CerrarCommand and can run only while Dismissible is true.
                // The task from ExecuteAsync is not awaited by this command.
                return _dismissCommand ?? (_dismissCommand = new MvxCommand(() => CerrarCommand.ExecuteAsync(), () => Dismissible));
            }
        }

        private IMvxCommand _cancelCommand;
        public IMvxCommand CancelCommand
        {
            get
            {
                // Unlike DismissCommand, cancelling has no enable condition and is always
                // available.
                return _cancelCommand ?? (_cancelCommand = new MvxCommand(() => CerrarCommand.ExecuteAsync()));
            }
        }
    }
}
