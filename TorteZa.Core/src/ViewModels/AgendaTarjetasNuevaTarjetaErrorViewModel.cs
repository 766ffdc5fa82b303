/*
 * Presents the failure screen for adding a card to the card agenda. Initialize builds one
 * description sentence from the holder name and the card number passed in the arguments. The
 * number is first run through DisplayCardNumberConverter.OfuscarTarjeta. Two commands leave the
 * screen: one opens the card list, and the other changes presentation with a
 * RootViewPresentationHint. Back navigation reuses the second command.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The caller that navigates here fills these values, and this screen reads them only in
    /// Initialize.
    /// </summary>
    public class AgendaTarjetasNuevaTarjetaErrorViewModelArgs : BaseViewModelArgs
    {
        public string TitularTarjeta { get; set; }
        public string NumeroTarjeta { get; set; }
    }
    public class AgendaTarjetasNuevaTarjetaErrorViewModel : BaseReturnableWizardViewModel<AgendaTarjetasNuevaTarjetaErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar
        {
            get { return true;}
        }

        #region Properties

        private string _descripcion;
        public string Descripcion
        {
            get => _descripcion;
            set => SetProperty(ref _descripcion, value);
        }

        #endregion

        #region Navigation
        public AgendaTarjetasNuevaTarjetaErrorViewModel()
        {

        }


        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // string.Format places the holder name at {0} and the converted number at {1} of
                // the localized template. A template with more than two placeholders throws a
                // FormatException, which the catch block passes to HandleTalvotixError.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter.TitularTarjeta, DisplayCardNumberConverter.OfuscarTarjeta(InputParameter.NumeroTarjeta));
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

        #endregion

        #region VolverAgendaTarjetasCommand
        private IMvxAsyncCommand? _volverAgendaTarjetasCommand;
        public IMvxAsyncCommand VolverAgendaTarjetasCommand =>
            _volverAgendaTarjetasCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteVolverAgendaTarjetasCommand();
                },
                () =>
                {
                    return CanExecuteVolverAgendaTarjetasCommand();
                }, false
            );

        private async Task ExecuteVolverAgendaTarjetasCommand()
        {
            try
            {
                await _navigationService.Navigate<AgendaTarjetasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAgendaTarjetasCommand()
        {
            return true;
        }
        #endregion VolverAgendaTarjetasCommand

        #region VolverAInicioCommand
        /// <summary>
        /// The command is created lazily and cached. The false argument disallows concurrent runs,
        /// so a second trigger while the presentation change is pending does nothing.
        /// </summary>
        private IMvxAsyncCommand? _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand =>
            _volverAInicioCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteVolverAInicioCommand();
                },
                () =>
                {
                    return CanExecuteVolverAInicioCommand();
                }, false
            );

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Unlike VolverAgendaTarjetasCommand, this does not navigate to a named view
                // model; it hands the presenter a hint whose only argument is false.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {

            return true;
        }
		#endregion VolverAInicioCommand

		/// <summary>
		/// Back navigation goes to the same destination as VolverAInicioCommand, not to the card
		/// list.
		/// </summary>
		public override async Task OnBackNavigation()
		{
			await VolverAInicioCommand.ExecuteAsync();
		}
	}
}
