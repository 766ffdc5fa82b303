/*
 * Shows the confirmation screen after a card is added to the card agenda. Initialize copies the
 * holder, alias and card number, plus the receipt bytes and receipt name, out of the navigation
 * arguments into bindable properties. Three lazily built async commands then work from that state.
 * One opens the receipt as a PDF through the document manager, one moves to the summary screen
 * with the same card item, and one returns to the card list. Back navigation runs through that
 * last command, so it gets the same navigation and error handling as the on-screen return.
 */
using MvvmCross.Commands;
using System.Threading.Tasks;
using System;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;
using MvvmCross;
using TorteZa.Core.Models.Jaltatix.Firma;



namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasNuevaTarjetaConfirmacionViewModel : BaseReturnableWizardViewModel<AgendaTarjetasNuevaTarjetaConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Overridden to true for the wizard base class; the error and summary screens of this flow
        /// override it the same way.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar
        {
            get { return true;}
        }

        /// <summary>
        /// Base name for the saved receipt file and the title passed to the document viewer; it is
        /// set once in Initialize and falls back to the screen title.
        /// </summary>
        string _nombreJustificante;

        #region Properties

        /// <summary>
        /// Raw receipt bytes from the arguments; when they are null, the save command still runs
        /// but opens nothing.
        /// </summary>
        private byte[] _justificante;
        public byte[] Justificante
        {
            get => _justificante;
            set => SetProperty(ref _justificante, value);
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
        public AgendaTarjetasNuevaTarjetaConfirmacionViewModel()
        {

        }


        /// <summary>
        /// Loads the card data and receipt from the navigation arguments; any failure goes to
        /// HandleTalvotixError with true, unlike the command handlers, which pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                Titular = InputParameter?.AgendaTarjeta.Nombre;
                // An alias that is null or empty is replaced by the localized "SinAlias" text, so
                // the view shows that text instead of a blank.
                Alias = !string.IsNullOrEmpty(InputParameter?.AgendaTarjeta.Alias) ? InputParameter?.AgendaTarjeta.Alias : GetLocalizedText("SinAlias");
                NumTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta;

                Justificante = InputParameter?.Justificante;
                // This runs after Title is set at the top of the try block, because Title is the
                // fallback name when the arguments carry no receipt name.
                _nombreJustificante = InputParameter.NombreJustificante != null ? InputParameter.NombreJustificante : Title;
             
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

        #region GuardarJustificanteCommand
        /// <summary>
        /// The command is built on the first read of GuardarJustificanteCommand and reused
        /// afterwards. The false argument disallows concurrent executions, so repeated triggers
        /// while the PDF is opening do nothing.
        /// </summary>
        private IMvxAsyncCommand? _descargarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand =>
            _descargarJustificanteCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteGuardarJustificanteCommand();
                },
                () =>
                {
                    return CanExecuteGuardarJustificanteCommand();
                }, false
            );

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // IsBusyDocumento is separate from IsBusy. The finally block clears it whether the
                // open succeeds, throws, or is skipped because the receipt is null.
                IsBusyDocumento = true;

                if (Justificante != null)
                {
                    // The file name is the base name, an underscore, the local date as a two-digit
                    // day, two-digit month and four-digit year with no separators, and ".pdf". For
                    // example, a base name "Recibo" gives a name of the form Recibo_ddMMyyyy.pdf.
                    string Nombre = _nombreJustificante + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf";

                    // The document manager is resolved from the MvvmCross container on each
                    // execution rather than held in a field.
                    IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    await documentManager.OpenPdf(Justificante, Nombre, _nombreJustificante);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }
        #endregion GuardarJustificanteCommand

        #region VerResumenCommand
        private IMvxAsyncCommand? _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand =>
            _verResumenCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteVerResumenCommand();
                },
                () =>
                {
                    return CanExecuteVerResumenCommand();
                }, false
            );

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Only the card item is forwarded; the summary screen receives neither the receipt
                // nor its name.
                AgendaTarjetasNuevaTarjetaResumenViewModelArgs viewModel = new()
                { AgendaTarjeta = InputParameter.AgendaTarjeta };

                await _navigationService.Navigate<AgendaTarjetasNuevaTarjetaResumenViewModel, AgendaTarjetasNuevaTarjetaResumenViewModelArgs>(viewModel);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
        #endregion VerResumenCommand

        #region VolverAInicioCommand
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
               await _navigationService.Navigate<AgendaTarjetasViewModel>(); 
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
		/// This calls the command rather than its execute method, so back navigation goes through
		/// the same concurrency guard and error handling.
		/// </summary>
		public override async Task OnBackNavigation()
		{
            await VolverAInicioCommand.ExecuteAsync();
		}
	}
}
