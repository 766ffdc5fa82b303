/*
 * Confirms that a new card was added to the agenda and lets the user open the receipt, start a
 * periodic transfer to that card, or return to the root view. Initialize copies the card data,
 * receipt bytes and receipt name from InputParameter, with the screen title standing in for a
 * missing name. ContinuarTransferenciaCommand builds TransferenciasPeriodicasCrearViewModelArgs
 * flagged for an agenda-card destination and uses the selected account's IBAN as the source.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasNuevaTarjetaConfirmacionTransferenciaViewModelArgs : BaseViewModelArgs
    {
        public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }
        public byte[] Justificante { get; set; }
        public string NombreJustificante { get; set; }
        /// <summary>
        /// Account chosen earlier in the flow; its Iban becomes the transfer's CuentaOrigen.
        /// </summary>
        public CuentaItemViewModel cuentaSeleccionada { get; set; }

        public AgendaTarjetasNuevaTarjetaConfirmacionTransferenciaViewModelArgs() { }
    }

    public class AgendaTarjetasNuevaTarjetaConfirmacionTransferenciaViewModel : BaseReturnableWizardViewModel<AgendaTarjetasNuevaTarjetaConfirmacionTransferenciaViewModelArgs>
    {
        /// <summary>
        /// Receipt base name, used for both the file name and the viewer title.
        /// </summary>
        private string _nombreJustificante;
        private byte[] _justificante;

        private string _titular;
        private string _alias;
        private string _numTarjeta;

        private IMvxAsyncCommand _descargarJustificanteCommand;
        private IMvxAsyncCommand _continuarTransferenciaCommand;
        private IMvxAsyncCommand _cerrarCommand;

        /// <summary>
        /// Returns true here, as on the traspaso confirmation screen, which sets this step's
        /// base-wizard checkpoint flag.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        { get { return true; } }

        public override bool UsarAspaParaCancelar { get { return true; } }

        public AgendaTarjetasNuevaTarjetaConfirmacionTransferenciaViewModel() { }

        public override async Task Initialize()
        {
            // Awaited outside the try block, so base initialization failures propagate instead of
            // reaching HandleTalvotixError.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                Titular = InputParameter?.AgendaTarjeta.Nombre;
                // A null or empty alias shows the localized "SinAlias" text instead.
                Alias = !string.IsNullOrEmpty(InputParameter?.AgendaTarjeta.Alias) ? InputParameter?.AgendaTarjeta.Alias : GetLocalizedText("SinAlias");
                NumTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta;

                Justificante = InputParameter?.Justificante;
                // A null name falls back to the localized title; an empty name is kept as is.
                _nombreJustificante = (InputParameter.NombreJustificante != null) ? InputParameter.NombreJustificante : Title;
            }
            catch (Exception e)
            {
                // Passes true, as every Initialize in these files does, while the command handlers
                // pass false.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public byte[] Justificante
        {
            get => _justificante;
            set => SetProperty(ref _justificante, value);
        }
        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }
        public string Alias
        {
            get => _alias;
            set => SetProperty(ref _alias, value);
        }
        public string NumTarjeta
        {
            get => _numTarjeta;
            set => SetProperty(ref _numTarjeta, value);
        }

        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                _descargarJustificanteCommand = _descargarJustificanteCommand ?? new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), CanExecuteGuardarJustificanteCommand);
                return _descargarJustificanteCommand;
            }
        }

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // Separate busy flag for the document, reset in finally even when opening throws.
                IsBusyDocumento = true;

                // Nothing happens when no receipt bytes were passed in.
                if (Justificante != null)
                {
                    var documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The local date is appended as ddMMyyyy before ".pdf", so opening the receipt
                    // on different days yields different file names.
                    await documentManager.OpenPdf(Justificante, $"{_nombreJustificante}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", _nombreJustificante);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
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

        public IMvxAsyncCommand ContinuarTransferenciaCommand
        {
            get
            {
                _continuarTransferenciaCommand = _continuarTransferenciaCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarTransferenciaCommand(), CanExecuteContinuarTransferenciaCommand);
                return _continuarTransferenciaCommand;
            }
        }

        private async Task ExecuteContinuarTransferenciaCommand()
        {
            try
            {
                // IsDestinoAgendaTarjetas is set to true and the new card is passed as
                // NuevaAgendaTarjeta, so the creation screen receives the destination directly.
                // CuentaOrigen carries the IBAN of the account chosen earlier.
                var viewModelArgs = new TransferenciasPeriodicasCrearViewModelArgs
                {
                    IsDestinoAgendaTarjetas = true,
                    NuevaAgendaTarjeta = this.InputParameter?.AgendaTarjeta,
                    CuentaOrigen = this.InputParameter?.cuentaSeleccionada.Iban
                };

                await _navigationService.Navigate<TransferenciasPeriodicasCrearViewModel, TransferenciasPeriodicasCrearViewModelArgs>(viewModelArgs);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteContinuarTransferenciaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), CanExecuteCerrarCommand);
                return _cerrarCommand;
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Returns to the root view through a RootViewPresentationHint instead of closing
                // this screen alone.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }
    }
}
