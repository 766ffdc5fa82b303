/*
 * Confirms that a new card was added to the agenda and offers three ways on: open the receipt,
 * continue into a card transfer, or return to the root view. Initialize copies the card data and
 * receipt bytes from InputParameter and uses the screen title as the receipt name when none is
 * given. ContinuarTraspasoCommand picks the transfer screen by whether the caller supplied a
 * source account or a source card, and passes the new agenda card along.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Filled by the previous step. Exactly one of cuentaSeleccionada and TarjetaSeleccionada must
    /// be set for ContinuarTraspasoCommand to navigate.
    /// </summary>
    public class AgendaTarjetasNuevaTarjetaConfirmacionListadoViewModelArgs : BaseViewModelArgs
    {
        public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }
        public byte[] Justificante { get; set; }
        public string NombreJustificante { get; set; }
        public CuentaItemViewModel cuentaSeleccionada { get; set; }
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }

        public AgendaTarjetasNuevaTarjetaConfirmacionListadoViewModelArgs() { }
    }

    public class AgendaTarjetasNuevaTarjetaConfirmacionListadoViewModel : BaseReturnableWizardViewModel<AgendaTarjetasNuevaTarjetaConfirmacionListadoViewModelArgs>
    {
        /// <summary>
        /// Base name for the receipt file and the viewer title, set once in Initialize.
        /// </summary>
        private string _nombreJustificante;
        private byte[] _justificante;

        private string _titular;
        private string _alias;
        private string _numTarjeta;

        private IMvxAsyncCommand _descargarJustificanteCommand;
        private IMvxAsyncCommand _continuarTraspasoCommand;
        private IMvxAsyncCommand _cerrarCommand;

        /// <summary>
        /// Returns true for this base-class flag, unlike the list and deletion screens, which
        /// return false.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        { get { return true; } }

        public override bool UsarAspaParaCancelar { get { return true; } }

        public AgendaTarjetasNuevaTarjetaConfirmacionListadoViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                Titular = InputParameter?.AgendaTarjeta.Nombre;
                // A missing alias shows localized "SinAlias" text, as on the list screen.
                Alias = !string.IsNullOrEmpty(InputParameter?.AgendaTarjeta.Alias) ? InputParameter?.AgendaTarjeta.Alias : GetLocalizedText("SinAlias");
                NumTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta;
                
                Justificante = InputParameter?.Justificante;
                // A null name falls back to the localized title. An empty string is kept, which
                // gives a file name that starts with the underscore.
                _nombreJustificante = (InputParameter.NombreJustificante != null) ? InputParameter.NombreJustificante : Title;
            }
            catch (Exception e)
            {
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
                // IsBusyDocumento is separate from IsBusy and is cleared in finally even when
                // opening fails.
                IsBusyDocumento = true;

                // With no receipt bytes the command completes silently.
                if (Justificante != null)
                {
                    // Resolved from the MvvmCross IoC container at call time instead of being
                    // injected through the constructor.
                    var documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The file name is the receipt name, an underscore, the current local date as
                    // day, month and four-digit year without separators, and ".pdf", for example
                    // "Name_DDMMYYYY.pdf".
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

        public IMvxAsyncCommand ContinuarTraspasoCommand
        {
            get
            {
                _continuarTraspasoCommand = _continuarTraspasoCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarTraspasoCommand(), CanExecuteContinuarTraspasoCommand);
                return _continuarTraspasoCommand;
            }
        }

        private async Task ExecuteContinuarTraspasoCommand()
        {
            try
            {
                // An account is given and no card: the transfer starts from that account.
                if(InputParameter.cuentaSeleccionada != null && InputParameter.TarjetaSeleccionada==null)
                {
                    var viewModelArgs = new TraspasosTarjetasDesdeCuentaViewModelArgs
                    {
                        AgendaTarjeta = InputParameter.AgendaTarjeta,
                        cuentaSeleccionada = InputParameter.cuentaSeleccionada
                    };

                    await _navigationService.Navigate<TraspasosTarjetasDesdeCuentaViewModel, TraspasosTarjetasDesdeCuentaViewModelArgs>(viewModelArgs);
                }
                else if(InputParameter.TarjetaSeleccionada != null && InputParameter.cuentaSeleccionada == null)
                {
                    // A card is given and no account: the transfer starts from that card, and only
                    // its number is sent. When both or neither are set, neither branch runs and
                    // the command does nothing.
                    var viewModelArgs = new TraspasosTarjetasDesdeTarjetaViewModelArgs
                    {
                        TarjetaAgenda = InputParameter.AgendaTarjeta,
                        NumeroTarjetaSeleccionada = InputParameter.TarjetaSeleccionada.Numero
                    };

                    await _navigationService.Navigate<TraspasosTarjetasDesdeTarjetaViewModel, TraspasosTarjetasDesdeTarjetaViewModelArgs>(viewModelArgs);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteContinuarTraspasoCommand()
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
                // Returns to the root view through a presentation hint instead of closing steps
                // one by one; the meaning of the false argument lies in RootViewPresentationHint.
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
