/*
 * Drives the screen that edits an existing conversation's subject. The caller passes the
 * conversation id, its active flag and its theme name as arguments, and the user types a new
 * subject. Confirming looks up the theme key by name and sends the trimmed subject to the manager.
 * On success it publishes a refresh message and closes, returning the subject as typed, untrimmed.
 * A false result shows an error dialog, and cancelling closes with a null result.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using MvvmCross.Base;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MiGestorConversacionesEditarAsuntoViewModelArgs
    {
        public Guid IdConversacion { get; set; }
        public bool ConversacionActiva { get; set; }
        public string Tema { get; set; }
    }

    public class MiGestorConversacionesEditarAsuntoViewModel : BaseViewModel<MiGestorConversacionesEditarAsuntoViewModelArgs, string>
    {
        public MiGestorConversacionesEditarAsuntoViewModel() : base()
        {
            _miGestorManager = Mvx.IoCProvider.Resolve<IMiGestorManager>();
        }

        private readonly IMiGestorManager _miGestorManager;

        /// <summary>
        /// Same 40-character limit as the create screen, but checked here against the trimmed
        /// subject.
        /// </summary>
        public const int MAX_LENGTH_ASUNTO = 40;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Starts empty rather than null, so the confirm command stays disabled until text is
        /// entered.
        /// </summary>
        private string _asunto = string.Empty;
        public string Asunto
        {
            get => _asunto;
            set
            {
                SetProperty(ref _asunto, value);
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _confirmarCommand;
        public IMvxAsyncCommand ConfirmarCommand
        {
            get
            {
                return _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteConfirmarCommand();
                }, () =>
                {
                    return CanExecuteConfirmarCommand();
                }));
            }
        }
        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                IsBusy = true;
                // Matches the input Tema against each theme's display value, ignoring case through
                // ToLower. If none matches, FirstOrDefault yields a default pair with a null
                // Value, the check below fails, and the command ends without saving or showing any
                // dialog.
                var temaViewModel = _miGestorManager.Temas().FirstOrDefault(x => x.Value.ToLower() == InputParameter.Tema.ToLower());
                if (!String.IsNullOrEmpty(temaViewModel.Value))
                {
                    // Sends the trimmed subject with the matched theme key and the unchanged
                    // active flag; a false result falls through to the error dialog.
                    if (await _miGestorManager.ModificarConversacion(InputParameter.IdConversacion, Asunto.Trim(), temaViewModel.Key, InputParameter.ConversacionActiva))
                    {
                        // Published before closing, so subscribers to
                        // MiGestorRefrescoConversacionesRequestedMessage learn of the change.
                        _messenger.Publish(new MiGestorRefrescoConversacionesRequestedMessage(this));
                        await _navigationService.Close(this, Asunto);
                        return;
                    }
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorModificarDescripcion"), GetLocalizedText("ErrorModificarTitulo"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteConfirmarCommand()
        {
            // Example: "  Hola  " trims to "Hola" (4 chars) and passes, while whitespace-only text
            // trims to empty and fails. The ?. keeps a null subject from throwing.
            return !string.IsNullOrEmpty(Asunto?.Trim()) && Asunto.Trim().Length <= MAX_LENGTH_ASUNTO;
        }

        private IMvxAsyncCommand _cancelarCommand;
        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                return _cancelarCommand ?? (_cancelarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteCancelarCommand();
                }, () =>
                {
                    return CanExecuteCancelarCommand();
                }));
            }
        }
        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // A null result tells the caller that no new subject was saved.
                await _navigationService.Close(this, null);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
    }
}
