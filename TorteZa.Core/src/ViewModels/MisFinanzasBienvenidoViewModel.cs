/*
 * Drives the welcome step of a wizard. On initialization it sets the localized title, hides the
 * top toolbar and loads image bytes for a fixed key, keeping IsBusy set while it works. The start
 * command moves on to the reports onboarding configuration screen. The cancel command and back
 * navigation share one confirmation dialog, and only acceptance closes the whole wizard. Failures
 * in initialization and in both commands go to HandleTalvotixError rather than propagating.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{ 
    public class MisFinanzasBienvenidoViewModel : BaseWizardViewModel<BaseViewModelArgs> 
    {
        byte[] _rutaImagen;
        private IMvxCommand? _empezarCommand;
        private IMvxCommand? _cancelarCommand;

        public MisFinanzasBienvenidoViewModel() : base() 
        { 
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                MostrarToolbarSuperior = false;

                RutaImagen = await ObtenerImagen("pfmwelcome");

            }
            catch (Exception ex)
            {
                // Errors are handed to HandleTalvotixError instead of being rethrown, so the
                // welcome screen still shows without its image.
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                // This runs in finally, so the busy flag clears even when the image load throws.
                IsBusy = false;
            }
        }

        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        /// <summary>
        /// The command is created on first access and reused afterwards. Its async lambda means
        /// Execute returns before navigation finishes.
        /// </summary>
        public IMvxCommand EmpezarCommand => _empezarCommand ??= new MvxCommand(async () =>
        {
            await ExecuteEmpezarCommand();
        });

        async Task ExecuteEmpezarCommand()
        {
            try
            {
                await _navigationService.Navigate<MisFinanzasConfiguracionInformesOnboardingViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        public IMvxCommand CancelarCommand => _cancelarCommand ??= new MvxCommand(async () =>
        {
            await ExecuteCancelarCommand();
        });

        async Task ExecuteCancelarCommand()
        {
            try
            {
                await RequestBackNavigation();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// This shares the confirmation with CancelarCommand but lacks the catch that
        /// ExecuteCancelarCommand adds, so exceptions reach whoever awaits it.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await RequestBackNavigation();
        }

        async Task RequestBackNavigation()
        {
            var result = await _navigationService.ShowConfirmationCustomDialogAsync(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo"));

            // A declined dialog leaves the user on this screen, and only acceptance sends the
            // wizard-closing hint.
            if (result)
            {
                _navigationService.ChangePresentation(new Presenters.CloseWizardPresentationHint());
            }
        }
    }
} 
