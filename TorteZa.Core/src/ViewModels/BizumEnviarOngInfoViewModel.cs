/*
 * Backs an information step shown before a donation is sent. Initialize sets the title and builds
 * one sentence naming the first recipient, taken from the operation data passed in as
 * InputParameter. ContinuarCommand passes that same operation data, plus Flat, on to
 * BizumEnviarOngDetalleViewModel. CancelarCommand changes the presentation back to the root view.
 * Each of these steps sends any exception to HandleTalvotixError, and the steps that change IsBusy
 * reset it in a finally block.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarOngInfoViewModelArgs : BaseViewModelArgs
    {
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }
    }
    public class BizumEnviarOngInfoViewModel : BaseReturnableWizardViewModel<BizumEnviarOngInfoViewModelArgs>
    {
        #region Variables
        private string _beneficiarioDonativoText;

        IMvxCommand _ContinuarCommand;
        IMvxAsyncCommand _CancelarCommand;

        #endregion
        #region Constructores

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public BizumEnviarOngInfoViewModel()
        {

        }

        public async override Task Initialize()
        {
            await base.Initialize();

            IsBusy = true;

            try
            {
                // #misc-texts#
                Title = GetLocalizedText("Title");

                // If DatosOperacion is null, the ?. chain yields null and neither branch runs. If
                // Destinatarios is null or empty, indexing it throws, and the catch below handles
                // the exception.
                if (!string.IsNullOrEmpty(InputParameter?.DatosOperacion?.Destinatarios[0]?.Nombre))
                {
                    // The name takes precedence over the phone number. If both are empty,
                    // BeneficiarioDonativoText stays unset.
                    BeneficiarioDonativoText = string.Format(GetLocalizedText("VasAHacerDonativoA"), InputParameter?.DatosOperacion?.Destinatarios[0]?.Nombre);
                }
                else if(!string.IsNullOrEmpty(InputParameter?.DatosOperacion?.Destinatarios[0]?.Telefono))
                {
                    BeneficiarioDonativoText = string.Format(GetLocalizedText("VasAHacerDonativoA"), InputParameter?.DatosOperacion?.Destinatarios[0]?.Telefono);
                }
             
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string BeneficiarioDonativoText
        {
            get => _beneficiarioDonativoText;
            set => SetProperty(ref _beneficiarioDonativoText, value);
        }


        /// <summary>
        /// The command is created once and cached. The async lambda is not awaited by MvxCommand,
        /// so ContinuarExecute must catch its own errors, and it does.
        /// </summary>
        public IMvxCommand ContinuarCommand => _ContinuarCommand ??= new MvxCommand(async () => await ContinuarExecute());
        private async Task ContinuarExecute()
        {
            try
            {
                IsBusy = true;

                // Flat is not declared on this screen's args, so it comes from BaseViewModelArgs.
                // It is copied through unchanged.
                BizumEnviarOngDetalleViewModelArgs parameters = new BizumEnviarOngDetalleViewModelArgs()
                {
                    DatosOperacion = InputParameter?.DatosOperacion,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<BizumEnviarOngDetalleViewModel, BizumEnviarOngDetalleViewModelArgs>(parameters);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// CanExecuteCancelarCommand returns true, so cancelling is never disabled.
        /// </summary>
        public IMvxAsyncCommand CancelarCommand => _CancelarCommand ??= new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand());
        private async Task ExecuteCancelarCommand()
        {
            try
            {
                await this._navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
        #endregion

    }
}
