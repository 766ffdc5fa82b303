/*
 * Error screen of the consent wizard. Initialization sets the title and a phone number from
 * localized text, and the call command hands that number to the platform phone dialer. Failures in
 * either place go to HandleTalvotixError with false as the second argument. Cancelling returns to
 * the root view and passes on the result of ChangePresentation.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel.Communication;
using MvvmCross.Commands;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Failure screen of the consent wizard; its text carries the support phone, which the call
    /// command dials. Leaving it goes back to the root screen.
    /// </summary>
    public class ConsentimientosTGSSErrorViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title = GetLocalizedText("Title");
                // The dialed number comes from the localized resources, so it changes with the
                // text resources rather than with code.
                Telefono = GetLocalizedText("Telefono");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private string _telefono;
        public string Telefono
        {
            get => _telefono;
            set => SetProperty(ref _telefono, value);
        }

        private IMvxCommand _llamarParticularesCommand;
        public IMvxCommand LlamarParticularesCommand => _llamarParticularesCommand ??= new MvxCommand(ExecuteLlamarParticularesCommand);

        private void ExecuteLlamarParticularesCommand()
        {
            try
            {
                PhoneDialer.Open(Telefono);
            }
            catch (Exception ex)
            {
                // The task is discarded because MvxCommand runs a void method, so the error
                // handler starts without being awaited.
                _ = HandleTalvotixError(ex, false);
            }
        }

        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
    }
}
