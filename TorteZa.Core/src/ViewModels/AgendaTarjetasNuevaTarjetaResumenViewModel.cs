/*
 * Shows the summary of a card just added to the card agenda; the confirmation screen opens it with
 * the card item in its arguments. Initialize stamps today's date and copies the holder, alias and
 * card number into bindable properties, substituting localized text for a missing alias. Like the
 * error screen, it offers a return to the card list and a presentation change with
 * RootViewPresentationHint. Back navigation uses the presentation change.
 */
using System.Threading.Tasks;
using System;
using MvvmCross.Commands;
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;



namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the card item itself rather than copied fields; this screen reads its Nombre, Alias
    /// and NumeroTarjeta.
    /// </summary>
    public class AgendaTarjetasNuevaTarjetaResumenViewModelArgs : BaseViewModelArgs
    {
        public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }
    }

    public class AgendaTarjetasNuevaTarjetaResumenViewModel : BaseReturnableWizardViewModel<AgendaTarjetasNuevaTarjetaResumenViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar
        {
            get { return true; }
        }

        #region Properties

        /// <summary>
        /// Formatted display date, fixed at the moment Initialize runs and not refreshed
        /// afterwards.
        /// </summary>
        private string fecha;

        public string Fecha
        {
            get => fecha;
            set => SetProperty(ref fecha, value);
        }

        private string _titular;

        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        private string _alias;

        public string Alias
        {
            get => _alias;
            set => SetProperty(ref _alias, value);
        }


        private string _numTarjeta;

        public string NumTarjeta
        {
            get => _numTarjeta;
            set => SetProperty(ref _numTarjeta, value);
        }

        #endregion

        #region Navigation
        public AgendaTarjetasNuevaTarjetaResumenViewModel()
        {

        }


        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The current culture drives the format: the "/" in the pattern becomes the
                // culture's date separator and MMM becomes its abbreviated month name. The whole
                // string is then lowercased and every period removed, so an abbreviated month
                // written as "Mar." shows as "mar".
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").ToLower().Replace(".", "");
                Titular = InputParameter?.AgendaTarjeta.Nombre;
                // A null or empty alias falls back to the localized "SinAlias" text, matching the
                // confirmation screen.
                Alias = !string.IsNullOrEmpty(InputParameter?.AgendaTarjeta.Alias) ? InputParameter?.AgendaTarjeta.Alias : GetLocalizedText("SinAlias");
                NumTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta;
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
		/// The command is cached after first access, and the false argument blocks overlapping
		/// executions of the presentation change.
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
                // Both command failure paths pass false to HandleTalvotixError, whereas Initialize
                // passes true.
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
		/// Back navigation reuses VolverAInicioCommand, so it leads to the same presentation change
		/// rather than to the card list.
		/// </summary>
		public override async Task OnBackNavigation()
		{
			await VolverAInicioCommand.ExecuteAsync();
		}
	}
}
