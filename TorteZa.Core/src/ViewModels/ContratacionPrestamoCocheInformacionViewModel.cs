/*
 * Information step of the car loan contracting flow, opened from
 * ContratacionPrestamoCocheWelcomeViewModel. Initialization only loads the localized title. The
 * request command reads the base web banking URL from configuration, opens it as an external web
 * page and then returns the app to its root view. Closing and back navigation also return to the
 * root, with close passing false and back passing true.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionPrestamoCocheInformacionViewModel : BaseReturnableWizardViewModel<ContratacionPrestamoCocheInformacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => false;

        public ContratacionPrestamoCocheInformacionViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
            }
            catch (Exception ex)
            {
                // The extra true argument is passed only from Initialize in this class; the
                // command handlers use the single-argument call.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _solicitarEnBancaCommand;
        public IMvxAsyncCommand SolicitarEnBancaCommand
        {
            get
            {
                return _solicitarEnBancaCommand ?? (_solicitarEnBancaCommand =
                    new MvxAsyncCommand(async () =>
                    {
                        await ExecuteSolicitarEnBancaCommand();
                    }));
            }
        }
        private async Task ExecuteSolicitarEnBancaCommand()
        {
            try
            {
                IsBusy = true;

                var manager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                // The URL comes from the "BancaWeb.Url.Base" configuration resource. If the lookup
                // throws, nothing is opened and the root reset is skipped.
                var url = await manager.ObtenerRecurso("BancaWeb.Url.Base");
                // The external page is requested with empty strings for the other two arguments,
                // before the presentation is changed.
                base.Navigate(string.Empty, TipoAccion.ExternalWeb, url.Recurso, string.Empty);
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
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

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ?? (_cerrarCommand =
                    new MvxAsyncCommand(async () =>
                    {
                        await ExecuteCerrarCommand();
                    }));
            }
        }
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // This resets to the root with false, unlike OnBackNavigation and the request
                // command, which pass true.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// This replaces the base back behaviour entirely, since base.OnBackNavigation is never
        /// called. Exceptions from the presentation change are not caught here.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
        }
    }
}
