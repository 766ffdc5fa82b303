/*
 * Displays the featured-operation links that were added and removed, using the lists passed in by
 * the detail screen, and ends the edit flow. Initialize copies both lists from the arguments into
 * bindable properties and derives a visibility flag for each. Aceptar, the close action and back
 * navigation all run through AceptarCommand, which asks the presenter for the root view.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Final confirmation after the featured operations are saved. As a non-returnable checkpoint,
    /// the user cannot step back into the already-saved edit.
    /// </summary>
    public class EditarOperacionesDestacadasConfirmacionViewModel : BaseReturnableWizardViewModel<EditarOperacionesDestacadasConfirmacionViewModelArgs>
    {
        private List<Enlace> _operacionesAñadidas;
        public List<Enlace> OperacionesAñadidas
        {
            get { return this._operacionesAñadidas; }
            set { this.SetProperty(ref this._operacionesAñadidas, value); }
        }

        /// <summary>
        /// Set only in Initialize from OperacionesAñadidas; assigning a new list later does not
        /// update this flag.
        /// </summary>
        private bool _operacionesAñadidasVisibles;
        public bool OperacionesAñadidasVisibles
        {
            get { return this._operacionesAñadidasVisibles; }
            set { this.SetProperty(ref this._operacionesAñadidasVisibles, value); }
        }

        private List<Enlace> _operacionesEliminadas;
        public List<Enlace> OperacionesEliminadas
        {
            get { return this._operacionesEliminadas; }
            set { this.SetProperty(ref this._operacionesEliminadas, value); }
        }

        /// <summary>
        /// Set only in Initialize, so it does not follow later changes to OperacionesEliminadas.
        /// </summary>
        private bool _operacionesEliminadasVisibles;
        public bool OperacionesEliminadasVisibles
        {
            get { return this._operacionesEliminadasVisibles; }
            set { this.SetProperty(ref this._operacionesEliminadasVisibles, value); }
        }
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;
        #region Constructor

        public EditarOperacionesDestacadasConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // A fixed half-second wait runs before the lists are read, while the screen stays
                // busy.
                await Task.Delay(500);

                // These are the same list instances the detail screen computed; assigning them
                // binds them here without copying.
                OperacionesAñadidas = InputParameter.OperacionesAñadidas;
                OperacionesEliminadas = InputParameter.OperacionesEliminadas;

                // A null list and an empty list both hide their section.
                OperacionesAñadidasVisibles = OperacionesAñadidas != null && OperacionesAñadidas.Any();
                OperacionesEliminadasVisibles = OperacionesEliminadas != null && OperacionesEliminadas.Any();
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

        #region Bindings
        /// <summary>
        /// Created on first access and then reused, so every caller, including back and close,
        /// shares one command instance.
        /// </summary>
        MvvmCross.Commands.IMvxAsyncCommand _AceptarCommand;
        public MvvmCross.Commands.IMvxAsyncCommand AceptarCommand =>
           _AceptarCommand ?? (_AceptarCommand = new MvvmCross.Commands.MvxAsyncCommand(
           async () =>
           {
               await ExecuteAceptarCommand();
           },
           CanExecuteAceptarCommand));
        /// <summary>
        /// Leaves the flow through a root-view presentation hint rather than by closing this
        /// screen, and nothing is saved here because the save has already happened.
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                //Navegar wizard principal
                await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
        }


        private bool CanExecuteAceptarCommand()
        {
            return true;
        }

        /// <summary>
        /// The back action behaves exactly like Aceptar, so back never reopens the edit screens.
        /// </summary>
        public override Task OnBackNavigation()
        {
            // Returns the command's task so the caller can await the navigation to the root view.
            return AceptarCommand.ExecuteAsync();
        }

        MvvmCross.Commands.IMvxAsyncCommand cerrarCommand;
        /// <summary>
        /// Unlike AceptarCommand, this command has no can-execute delegate, so it is always
        /// enabled.
        /// </summary>
        public MvvmCross.Commands.IMvxAsyncCommand CerrarCommand =>
          cerrarCommand ?? (cerrarCommand = new MvvmCross.Commands.MvxAsyncCommand(
          async () =>
          {
              await ExecuteCerrarCommand();
          }));

        /// <summary>
        /// The close action is the same as Aceptar.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            await AceptarCommand.ExecuteAsync();
        }
        #endregion Bindings
    }

    /// <summary>
    /// Either list may be null; Initialize treats a null list the same as an empty one and hides
    /// its section.
    /// </summary>
    public class EditarOperacionesDestacadasConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public List<Enlace> OperacionesAñadidas { get; set; }

        public List<Enlace> OperacionesEliminadas { get; set; }
    }
}
