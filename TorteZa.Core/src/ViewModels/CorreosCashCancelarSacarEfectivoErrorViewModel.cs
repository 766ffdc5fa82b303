/*
 * Drives the screen shown when cancelling a Correos Cash cash withdrawal has failed. Initialize
 * sets the title and then picks one of two localized descriptions from the EsEnvioDomicilio flag
 * of its input, raising IsBusy and clearing it in finally. Two lazily built commands lead either
 * to the operations list or back to the root view. Both cancel and back navigation run the
 * return-to-root command, so leaving this screen never goes back into the wizard steps behind it.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.Response;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Net.Mail;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public  class CorreosCashCancelarSacarEfectivoErrorViewModel : BaseReturnableWizardViewModel<CorreosCashCancelarSacarEfectivoErrorViewModelArgs>
    {
        private string _Descripcion;
        private IMvxAsyncCommand _VolverAMisOperacionesCommand;
        private IMvxAsyncCommand _volverAInicioCommand;


        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public CorreosCashCancelarSacarEfectivoErrorViewModel() : base() { }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                
                IsBusy = true;

                // Texts are looked up by key in this view model's localized resources; the flag
                // only chooses which description key is used.
                Title = GetLocalizedText("Title");

                // InputParameter is assumed non-null here; if it is null the exception goes to
                // HandleTalvotixError with the second argument true.
                if (InputParameter!.EsEnvioDomicilio)
                {
                    Descripcion = GetLocalizedText("DescripcionEnvioDomicilio");
                }
                else {
                    Descripcion = GetLocalizedText("DescripcionEnvioCorreos");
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

        public string Descripcion
        {
            get { return _Descripcion; }
            set { SetProperty(ref _Descripcion, value); }
        }

        /// <summary>
        /// Built on first access and kept in the field, so every binding gets the same command
        /// instance.
        /// </summary>
        public IMvxAsyncCommand VolverAMisOperacionesCommand => _VolverAMisOperacionesCommand
                                                                    ?? (_VolverAMisOperacionesCommand = new MvxAsyncCommand(ExecuteVolverAMisOperacionesCommand));

        private async Task ExecuteVolverAMisOperacionesCommand()
        {
            try
            {
                // A navigation failure is passed to HandleTalvotixError with its default second
                // argument, unlike the call in Initialize.
                await _navigationService!.Navigate<CorreosCashMisOperacionesViewModel>();
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand
            ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), CanExecuteVolverAInicioCommand));

		private async Task ExecuteVolverAInicioCommand()
		{
            try
            {
                // Changes the presentation with a root hint instead of navigating to a specific
                // view model.
                await _navigationService!.ChangePresentation(new RootViewPresentationHint(false));
            }
			catch (System.Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Cancel reuses the return-to-root command and then reports true. Navigation errors are
        /// caught inside the command, so true is returned even if the navigation failed.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }
        public async override Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
