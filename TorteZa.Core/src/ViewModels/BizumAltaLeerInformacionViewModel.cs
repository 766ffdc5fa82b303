/*
 * Shows a title and an HTML text, both passed in the arguments, and then closes itself with a
 * result. Continuing returns a new BizumAltaLeerInformacionItemViewModel built with true, while
 * cancelling returns null, so the caller can tell the two apart. When the arguments give no title,
 * the localized "Title" text is used instead.
 */
using TorteZa.Core.ViewModels.Bizum.BizumEnviar.Parcial;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{

    public class BizumAltaLeerInformacionViewModelArgs : BaseViewModelArgs
    {
        public string Title { get; set; }
        public string TextoHtml { get; set; }

        public BizumAltaLeerInformacionViewModelArgs() : base()
        {
        }
    }

    /// <summary>
    /// The second type argument is the type of result that this view model returns to its caller on
    /// close.
    /// </summary>
    public class BizumAltaLeerInformacionViewModel : BaseReturnableWizardViewModel<BizumAltaLeerInformacionViewModelArgs, BizumAltaLeerInformacionItemViewModel>
    {
        private string _textoHtml;
        protected override bool IsNonReturnableCheckpoint => false;
        private IMvxAsyncCommand _ContinuarCommand;
        public override bool UsarAspaParaCancelar => false;
        public override bool UsarSoloFlechaAtras => true;

        public BizumAltaLeerInformacionViewModel()
            : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                //Configuramos labels
                Title = InputParameter?.Title ?? this.GetLocalizedText("Title");
                // Stays null when the arguments or their TextoHtml are missing.
                TextoHtml = InputParameter?.TextoHtml;


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string TextoHtml
        {
            get
            {
                return _textoHtml;
            }
            set
            {
                this.SetProperty(ref _textoHtml, value);
            }
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _ContinuarCommand ?? (_ContinuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Closes with a result item built with true, which marks that the user continued.
                await _navigationService.Close(this, new BizumAltaLeerInformacionItemViewModel(true));
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, navigateBack: false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        public override async Task<bool> OnCancelRequested()
        {
            // The cast gives the null literal a type, so the compiler can pick the
            // result-returning Close overload. Without it, the result type could not be inferred
            // from null.
            return await _navigationService.Close(this, (BizumAltaLeerInformacionItemViewModel)null);
        }

    }
}
