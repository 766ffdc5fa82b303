/*
 * Final screen of the Euro6000 signing flow. It is reached with an operation id and a flag that
 * tells a modification from a new registration. From here the user can close the flow back to the
 * root view, download the receipt PDF for that operation, or request a landing URL for the user's
 * NIF and open it in Euro6000WebViewModel. Each action catches its own exceptions and hands them
 * to HandleTalvotixError. Cancelling runs the same close command.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Euro6000Plus;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels
{
    public class Euro6000ConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public string IdOperacion { get; set; }
        /// <summary>
        /// Chooses which receipt call ExecuteGuardarJustificanteCommand makes. The internal setter
        /// lets only this assembly fill it, as Euro6000FirmaViewModel does.
        /// </summary>
        public bool ModificarProductoAsociado { get; internal set; }
    }
    public class Euro6000ConfirmacionViewModel : BaseReturnableWizardViewModel<Euro6000ConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Both base-wizard flags are set to true for this screen. OnCancelRequested below defines
        /// what cancelling does.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public Euro6000ConfirmacionViewModel()
        {
        }
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // The busy flag is cleared in finally, so it resets even when localizing the title
                // throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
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
                // The command is created on first access and cached in the field, so every binding
                // gets the same instance.
                return _cerrarCommand ??
                       (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));
            }
        }
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Asks the presenter to change presentation with a RootViewPresentationHint built
                // with false, instead of navigating to a specific view model.
                await _navigationService.ChangePresentation(new TorteZa.Core.Presenters.RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                return _guardarJustificanteCommand ??
                       (_guardarJustificanteCommand = new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), () => CanExecuteGuardarJustificanteCommand()));
            }
        }

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // Uses IsBusyDocumento rather than IsBusy, so the document download has its own
                // busy flag.
                IsBusyDocumento = true;
                IEuro6000Manager documentoManager = Mvx.IoCProvider.Resolve<IEuro6000Manager>();
                // A null InputParameter counts as false and falls to the registration branch.
                if (InputParameter?.ModificarProductoAsociado ?? false)
                {
                    // new Guid throws if IdOperacion is null or not in a GUID format. The catch
                    // below passes that exception to the shared error handling.
                    GetJustificanteOperacionModificarProductoAsociadoEuro6000PlusResponse response = await documentoManager.GetJustificanteModificacion(new Guid(InputParameter.IdOperacion));
                    if (response != null && response.Justificante != null)
                    {
                        IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                        // The file name is the receipt name, an underscore, today's date as
                        // two-digit day, two-digit month and four-digit year with no separators,
                        // and then ".pdf".
                        await documentManager.OpenPdf(response.Justificante, $"{response.NombreJustificante}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", response.NombreJustificante);
                    }
                    else
                    {
                        // A null response or a null Justificante shows a localized alert, and no
                        // document is opened.
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorJustificante"), GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                    }
                }
                else
                {
                    // Follows the same steps as the modification branch, using the registration
                    // receipt call and its response type.
                    GetJustificanteOperacionAltaEuro6000Response response = await documentoManager.GetJustificanteAlta(new Guid(InputParameter.IdOperacion));
                    if (response != null && response.Justificante != null)
                    {
                        IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                        await documentManager.OpenPdf(response.Justificante, $"{response.NombreJustificante}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", response.NombreJustificante);
                    }
                    else
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorJustificante"), GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                    }
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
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
        private IMvxAsyncCommand _irAEuro6000Command;
        public IMvxAsyncCommand IrAEuro6000Command
        {
            get
            {
                return _irAEuro6000Command ??
                       (_irAEuro6000Command = new MvxAsyncCommand(async () => await ExecuteirAEuro6000Command(), () => CanExecuteIrAEuro6000Command()));
            }
        }

        private async Task ExecuteirAEuro6000Command()
        {
            try
            {
               
                IsBusy = true;
                // The landing URL is requested for the signed-in user's NIF, read from
                // App.Usuario.
                GetLandingUrlEuro6000PlusResponse response = await Mvx.IoCProvider.Resolve<IEuro6000Manager>().GetLandingUrl(App.Usuario.NIF);
                // With a null response nothing is shown, and the busy flag is cleared in finally.
                if (response != null)
                {
                    // The response's AuthToken travels as the Body argument, and
                    // NuevoProductoAsociado is always true here.
                    await _navigationService.Navigate<Euro6000WebViewModel, Euro6000WebViewModelArgs>(new Euro6000WebViewModelArgs { Title = GetLocalizedText("Title"), Url = response.LandingUrl, Body = response.AuthToken , NuevoProductoAsociado = true });
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
            

        }
        private bool CanExecuteIrAEuro6000Command()
        {
            return true;
        }

        /// <summary>
        /// Cancelling waits for the close command to finish and then returns true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await CerrarCommand.ExecuteAsync(null);
            return true;
        }
    }
}
