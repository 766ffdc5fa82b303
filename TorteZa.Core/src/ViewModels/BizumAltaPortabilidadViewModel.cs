/*
 * Collects a CodigoPortabilidad and reopens the signature step with it. The signature step comes
 * here when finishing returns a specific error code. Continue is enabled only while the code is
 * non-empty, and it navigates to BizumAltaFirmaViewModel with the same origin account, so the code
 * ends up in that step's start request. IrAInicio leaves the flow through a presentation change.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{

    public class BizumAltaPortabilidadViewModelArgs : BaseViewModelArgs
    {
        public CuentaBizumItemViewModel CuentaOrigen { get; set; }

        public BizumAltaPortabilidadViewModelArgs() : base()
        {
        }
    }

    public class BizumAltaPortabilidadViewModel : BaseReturnableWizardViewModel<BizumAltaPortabilidadViewModelArgs>
    {
        private string _CodigoPortabilidad;
        protected override bool IsNonReturnableCheckpoint => true;

        private IMvxAsyncCommand _ContinuarCommand;

        private IMvxAsyncCommand _irAInicioCommand;
        public override bool UsarAspaParaCancelar => true;

        public BizumAltaPortabilidadViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                //Configuramos labels
                Title = GetLocalizedText("Title");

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

        public string CodigoPortabilidad
        {
            get
            {
                return _CodigoPortabilidad;
            }
            set
            {
                this.SetProperty(ref _CodigoPortabilidad, value);
                // Re-evaluates the Continue button every time the code is set. For example, an
                // empty string disables it and "A" enables it.
                ContinuarCommand.RaiseCanExecuteChanged();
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
                // The origin account is passed through unchanged from the arguments this screen
                // received.
                BizumAltaFirmaViewModelArgs args = new BizumAltaFirmaViewModelArgs { CuentaOrigen = InputParameter?.CuentaOrigen, CodigoPortabilidad = CodigoPortabilidad };
                await _navigationService.Navigate<BizumAltaFirmaViewModel, BizumAltaFirmaViewModelArgs>(args);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, navigateBack: false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // Only null or empty counts as missing, so a whitespace-only code still enables
            // Continue.
            return !string.IsNullOrEmpty(CodigoPortabilidad);
        }


        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand()));
            }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // Uses the same presentation hint as the signature step's confirmed cancel.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, navigateBack: false);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }
    }
}
