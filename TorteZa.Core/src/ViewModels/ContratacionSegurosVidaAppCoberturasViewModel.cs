/*
 * Builds the coverage description for a life insurance offer and closes itself when the user
 * continues or cancels. Initialize loads the localized title and then the master data, with IsBusy
 * set during the load. The description is the master data's HTML template, filled in with the
 * amount to insure that the caller passes in. The questionnaire screen opens this screen through
 * VerCoberturasCommand, passing that amount.
 */
using TorteZa.Core.JaltatixManagers.Seguros;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionSegurosVidaAppCoberturasViewModelArgs : BaseViewModelArgs
    {
        public double? ImporteAsegurar { get; set; }

    }

    public class ContratacionSegurosVidaAppCoberturasViewModel : BaseReturnableWizardViewModel<ContratacionSegurosVidaAppCoberturasViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        string _DescripcionCoberturas;

        public ContratacionSegurosVidaAppCoberturasViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await LoadDatos();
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

        private async Task LoadDatos()
        {
            var response = await Mvx.IoCProvider.Resolve<ISegurosVidaManager>().GetDatosMaestros();
            // The template is the format string and the amount is its only argument, so a template
            // "Capital {0}" with 50000 gives "Capital 50000". A null amount becomes an empty
            // string. A null template makes string.Format throw, and Initialize's catch handles
            // that.
            DescripcionCoberturas = string.Format(response?.TextosCoberturas?.HtmlCoberturasDescripcion, InputParameter?.ImporteAsegurar);
        }

        public string DescripcionCoberturas
        {
            get => _DescripcionCoberturas;
            set => SetProperty(ref _DescripcionCoberturas, value);
        }

        #region "COMMANDS"

        IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// The command is created on first access and then reused. The same instance is returned
        /// every time after that.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(ExecuteContinuarCommand, CanExecuteContinuarCommand);
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteContinuarCommand() => true;

        /// <summary>
        /// Cancelling closes the screen exactly as ContinuarCommand does, so both exits return to
        /// the previous screen.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.Close(this);
        }
        #endregion
    }
}
