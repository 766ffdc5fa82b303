/*
 * Shows the error screen of the Correos Cash cash withdrawal flow, with a message that depends on
 * whether the failed order was a home delivery. The screen is a non-returnable checkpoint. Its
 * commands either go to the Correos Cash welcome screen or return to the root view, and both
 * cancel and back take the second path.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the single flag the error screen needs to choose its message.
    /// </summary>
    public class CorreosCashSacarEfectivoErrorViewModelArgs : BaseViewModelArgs
    {
        public bool EsEnvioDomicilio { get; set; }
    }
    public class CorreosCashSacarEfectivoErrorViewModel : BaseReturnableWizardViewModel<CorreosCashSacarEfectivoErrorViewModelArgs>
    {
        private string _Descripcion;

        private IMvxAsyncCommand _volverACorreosCashCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        #region Métodos y propiedades del base

        protected override bool IsNonReturnableCheckpoint
        {
            get { return true; }
        }

        public override bool UsarAspaParaCancelar
        {
            get
            {
                return true;
            }
        }

        #endregion

        public CorreosCashSacarEfectivoErrorViewModel() : base()
        {
        }

        /// <summary>
        /// EsEnvioDomicilio picks the home delivery message, otherwise the office one. Any
        /// exception, including one from reading the arguments, goes to HandleTalvotixError, and
        /// IsBusy is cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                if (InputParameter.EsEnvioDomicilio)
                {
                    Descripcion = GetLocalizedText("DescripcionEnvioDomicilio");
                }
                else
                {
                    Descripcion = GetLocalizedText("DescripcionEnvioCorreos");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Descripcion
        {
            get { return _Descripcion; }
            set { SetProperty(ref _Descripcion, value); }
        }


        #region Comandos bindeables

        #region VolverACorreosCash
        public IMvxAsyncCommand VolverACorreosCashCommand
        {
            get
            {
                // Built once on first access. It has no can-execute predicate, so the command is
                // always enabled.
                _volverACorreosCashCommand = _volverACorreosCashCommand ?? new MvxAsyncCommand(ExecuteVolverACorreosCashCommand);
                return _volverACorreosCashCommand;
            }
        }

        private async Task ExecuteVolverACorreosCashCommand()
        {
            try
            {
                // Navigates forward to the welcome screen; errors keep the user here because
                // navigateBack is false.
                await _navigationService.Navigate<CorreosCashWelcomeViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        #endregion
        #region VolverAInicio

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () => { await ExecuteVolverAInicioCommand(); }, () => { return CanExecuteVolverAInicioCommand(); });
                return _volverAInicioCommand;
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Asks the presenter, through RootViewPresentationHint, to return to the root view
                // and leave the wizard.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }


        #endregion

        /// <summary>
        /// The X and the back action both reuse VolverAInicioCommand, so leaving this screen always
        /// ends at the root view, and cancel reports true unconditionally.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync(null);
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync(null);
        }
        #endregion
    }
}
