/*
 * Compares the featured-operation links from before editing with the new selection, and shows what
 * was added and removed, or a reordering message when only the order changed. Initialize computes
 * both differences once and sets the visibility flags and the message from them. Saving sends the
 * new selection to the featured-operations manager and, only after that call returns, opens the
 * confirmation screen with the computed lists. Editing the selection again closes this screen
 * instead of saving.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperacionesDestacadas;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Review screen that shows what changed between the previous and the new featured operations
    /// before saving them.
    /// </summary>
    public class EditarOperacionesDestacadasDetalleViewModel : BaseReturnableWizardViewModel<EditarOperacionesDestacadasDetalleViewModelArgs>
    {
        /// <summary>
        /// Computed once in Initialize and null when the new selection is null; it is passed
        /// unchanged to the confirmation screen.
        /// </summary>
        private List<Enlace> _operacionesAñadidas;
        public List<Enlace> OperacionesAñadidas
        {
            get { return this._operacionesAñadidas; }
            set { this.SetProperty(ref this._operacionesAñadidas, value); }
        }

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

        private bool _operacionesEliminadasVisibles;
        public bool OperacionesEliminadasVisibles
        {
            get { return this._operacionesEliminadasVisibles; }
            set { this.SetProperty(ref this._operacionesEliminadasVisibles, value); }
        }

        /// <summary>
        /// Stays null unless neither list has any items; it is assigned at most once, in
        /// Initialize.
        /// </summary>
        private string _reordenacionOperaciones;
        public string ReordenacionOperaciones
        {
            get { return this._reordenacionOperaciones; }
            set { this.SetProperty(ref this._reordenacionOperaciones, value); }
        }

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;
        #region Constructor

        public EditarOperacionesDestacadasDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The same half-second wait as the confirmation screen, run while IsBusy is still
                // set.
                await Task.Delay(500);

                // Operations are matched by Titulo only, so two links with the same title count as
                // the same operation. The inner Any uses the other list with no null check, so
                // both lists must be non-null when the outer list is non-null.
                OperacionesAñadidas = InputParameter.OperativasDestacadas?.Where(i => !InputParameter.OperativasDestacadasPrevias.Any(e => e.Titulo == i.Titulo))?.ToList();
                // Example: previous A,B,C and new B,C,D give added D and removed A.
                OperacionesEliminadas = InputParameter.OperativasDestacadasPrevias?.Where(i => !InputParameter.OperativasDestacadas.Any(e => e.Titulo == i.Titulo))?.ToList();

                // These flags are derived after both lists exist, and the reordering check below
                // depends on them.
                OperacionesAñadidasVisibles = OperacionesAñadidas != null && OperacionesAñadidas.Any();
                OperacionesEliminadasVisibles = OperacionesEliminadas != null && OperacionesEliminadas.Any();

                // When nothing was added or removed, the only possible change is order, so the
                // reordering message is shown instead.
                if (!OperacionesAñadidasVisibles && !OperacionesEliminadasVisibles)
                {
                    // Example: previous A,B and new B,A give empty added and removed lists, so
                    // this message is the only thing shown.
                    ReordenacionOperaciones = GetLocalizedText("ReordenacionOperaciones");
                }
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
        /// Created on first access and then reused; its can-execute check always returns true.
        /// </summary>
        MvvmCross.Commands.IMvxAsyncCommand _GuardarOperacionesDestacadasCommand;
        public MvvmCross.Commands.IMvxAsyncCommand GuardarOperacionesDestacadasCommand =>
           _GuardarOperacionesDestacadasCommand ?? (_GuardarOperacionesDestacadasCommand = new MvvmCross.Commands.MvxAsyncCommand(
           async () =>
           {
               await ExecuteGuardarOperacionesDestacadasCommand();
           },
           CanExecuteGuardarOperacionesDestacadasCommand));
        /// <summary>
        /// Sends the whole new selection, not the difference. For example, new B,C,D sends the
        /// three TipoOperativa values in that order, so the saved order follows the list.
        /// </summary>
        private async Task ExecuteGuardarOperacionesDestacadasCommand()
        {
            try
            {
                IsBusy = true;
                // The manager is resolved from the container on each save rather than held in a
                // field.
                var operacionesDestacadasManager = Mvx.IoCProvider.Resolve<IOperacionesDestacadasManager>();

                var req = new UpdateOperacionesDestacadasUsuarioRequest()
                {
                    Operativas = InputParameter.OperativasDestacadas.Select(o => o.TipoOperativa),
                };

                // Navigation happens only after the update succeeds; if the update throws, the
                // handler runs and the user stays on this screen.
                await operacionesDestacadasManager.UpdateOperacionesDestacadas(req);

                //Navegar a vista de confirmación modificación
                var arg = new EditarOperacionesDestacadasConfirmacionViewModelArgs()
                {
                    OperacionesAñadidas = OperacionesAñadidas,
                    OperacionesEliminadas = OperacionesEliminadas
                };

                // The confirmation receives the same added and removed lists that this screen
                // displays.
                await _navigationService.Navigate<EditarOperacionesDestacadasConfirmacionViewModel, EditarOperacionesDestacadasConfirmacionViewModelArgs>(arg);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
            finally { IsBusy = false; }
        }


        private bool CanExecuteGuardarOperacionesDestacadasCommand()
        {
            return true;
        }
        MvvmCross.Commands.IMvxAsyncCommand _EditarSeleccionOperacionesDestacadasCommand;
        public MvvmCross.Commands.IMvxAsyncCommand EditarSeleccionOperacionesDestacadasCommand =>
           _EditarSeleccionOperacionesDestacadasCommand ?? (_EditarSeleccionOperacionesDestacadasCommand = new MvvmCross.Commands.MvxAsyncCommand(
           async () =>
           {
               await ExecuteEditarSeleccionOperacionesDestacadasCommand();
           },
           CanExecuteEditarSeleccionOperacionesDestacadasCommand));
        /// <summary>
        /// Returns to the previous screen by closing this one. Nothing is saved on this path.
        /// </summary>
        private async Task ExecuteEditarSeleccionOperacionesDestacadasCommand()
        {
            try
            {
                //Navegar a edición selección operaciones destacadas
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
        }


        private bool CanExecuteEditarSeleccionOperacionesDestacadasCommand()
        {
            return true;

        }
        #endregion Bindings
    }

    /// <summary>
    /// Carries the selection from before editing and the new one. Initialize compares them by
    /// Titulo, and the save uses the order of OperativasDestacadas.
    /// </summary>
    public class EditarOperacionesDestacadasDetalleViewModelArgs : BaseViewModelArgs
    {
        public List<Enlace> OperativasDestacadasPrevias { get; set; }
        /// <summary>
        /// The save reads this list with no null check, so it must be set before
        /// GuardarOperacionesDestacadasCommand runs.
        /// </summary>
        public List<Enlace> OperativasDestacadas { get; set; }
    }
}
