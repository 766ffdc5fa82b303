/*
 * Drives the investment-products screen, whose Initialize only sets the title and records an
 * analytics state, while the real work runs in three commands. The framework-contract command asks
 * the server for the contracts on every tap and stores the match in ContratoMarco. It then opens
 * either the documents screen with that one contract or the signing wizard. The test command asks
 * the server to create a process and opens its URL, or shows a message when there is none. The
 * documents command only navigates, and every command sends its exceptions to HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Product screen for the framework contract, the suitability test and the list of related
    /// documents.
    /// </summary>
    public class ProductosMIFIDViewModel : BaseViewModel
    {
        /// <summary>
        /// Last result of GetContratoMarco, or null; written by the contract command before it
        /// decides where to navigate, and not loaded at initialization.
        /// </summary>
        private ContratoDocumento _contratoMarco;
        private IMvxAsyncCommand _contratoMarcoCommand;
        private IMvxAsyncCommand _consultarTestCommand;
        private IMvxAsyncCommand _mostrarDocumentosMiFIDCommand;

        public ProductosMIFIDViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Records the base analytics state for the screen; each command later records the
                // same two subsections plus a third one naming the path taken.
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("otras pantallas", "productos mifid")
                .WithProcessOrigin("perfil usuario").Build());
            }
            catch (Exception ex)
            {
                // Passes true here, unlike the command handlers, so a failure while opening the
                // screen is handled differently from a failure in a command.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Returns null when no framework contract has state "02" or "03", and the caller reads
        /// that as "needs signing". If several match, only the first is used.
        /// </summary>
        private async Task<ContratoDocumento> GetContratoMarco()
        {
            IMiFIDManager _mifidManager = Mvx.IoCProvider.Resolve<IMiFIDManager>();
            // Called on every contract tap, so the screen always works from the server's current
            // list rather than a cached one.
            ObtenerContratosMarcoMifidResponse response = await _mifidManager.ObtenerContratoMarcoMifid();
            // An empty list, or one whose entries all have other state codes, gives null, which
            // sends the user to the signing wizard.
            DocumentoContratoMarcoMifid contratoMarco = response.ListaContratosMarco.Where(c => c.Estado == "02" || c.Estado == "03").FirstOrDefault();
            if (contratoMarco == null)
            {
                return null;
            }
            else
            {
                // The title and the "Vigente" status are fixed texts, and only the date and
                // document id come from the server entry. IdDocumento.Value throws
                // InvalidOperationException if the matching entry has no id, and
                // ExecuteContratoMarcoCommand's catch block handles that exception.
                return new ContratoDocumento
                {
                    Fecha = contratoMarco.FechaRealizacion,
                    Titulo = "Contrato Marco",
                    IdDocumento = contratoMarco.IdDocumento.Value,
                    Estado = "Vigente"
                };
            }
        }

        public ContratoDocumento ContratoMarco
        {
            get => _contratoMarco;
            set => SetProperty(ref _contratoMarco, value);
        }

        // Command Buttons

        public IMvxAsyncCommand ContratoMarcoCommand => _contratoMarcoCommand ??= new MvxAsyncCommand(async () => await ExecuteContratoMarcoCommand(), CanExecuteContratoMarcoCommand);

        private async Task ExecuteContratoMarcoCommand()
        {
            try
            {
                IsBusy = true;
                // Fetched on every tap, so a contract signed in the meantime is picked up.
                ContratoMarco = await GetContratoMarco();
                if (ContratoMarco != null)
                {
                    // Shows the one contract in force through the generic documents screen.
                    var args = new ContratosUsuarioDocumentosViewModelArgs
                    {
                        Title = GetLocalizedText("ContratoMarco"),
                        Cabecera = GetLocalizedText("ContratoMarco"),
                        ListadoDocumentos = new List<ContratoDocumento> { ContratoMarco }
                    };
                    await _navigationService.Navigate<ContratosUsuarioDocumentosViewModel, ContratosUsuarioDocumentosViewModelArgs>(args);
                }
                else
                {
                    // With no contract in force, the signing wizard starts instead.
                    await _navigationService.Navigate<ContratosUsuarioMiFIDWelcomeViewModel>();
                }
                // Tracked on both branches, after navigation.
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("otras pantallas", "productos mifid", "contrato marco")
                .WithProcessOrigin("perfil usuario").Build());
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

        /// <summary>
        /// Always true, so whether a contract exists never disables the button; that check happens
        /// only after the tap.
        /// </summary>
        private bool CanExecuteContratoMarcoCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ConsultarTestCommand => _consultarTestCommand ??= new MvxAsyncCommand(async () => await ExecuteConsultarTestCommand(), CanExecuteConsultarTestCommand);

        private async Task ExecuteConsultarTestCommand()
        {
            try
            {
                IsBusy = true;
                IMiFIDManager _mifidManager = Mvx.IoCProvider.Resolve<IMiFIDManager>();
                // Each tap asks the server to create a new process, and the returned URL decides
                // whether the test screen opens.
                CrearProcesoMifidResponse response = await _mifidManager.CrearProcesoMifid();
                // A missing response or an empty URL is treated as the test being unavailable, and
                // a message is shown instead.
                if (response != null && !string.IsNullOrEmpty(response.UrlProceso))
                {
                    // The server URL is passed unchanged to the test screen together with a
                    // localized title.
                    var args = new ConsultaTestMIFIDViewModelArgs
                    {
                        Title = GetLocalizedText("ConsultaTest"),
                        Url = response.UrlProceso
                    };
                    await _navigationService.Navigate<ConsultaTestMIFIDViewModel, ConsultaTestMIFIDViewModelArgs>(args);
                    // Tracked only when the test screen opened.
                    TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("otras pantallas", "productos mifid", "alta nuevo test")
                    .WithProcessOrigin("perfil usuario").Build());
                }
                else
                {
                    // The localized message is a format string whose placeholder takes the test's
                    // name.
                    var msg = string.Format(GetLocalizedText("NoDisponeDocumentoMifid"), GetLocalizedText("ConsultaTest"));
                    // Not awaited, so IsBusy is cleared while the dialog is still open.
                    _navigationService.ShowAlertDialogAsync(msg, GetLocalizedText("TituloNoDisponeDocumento"), "OK");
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

        private bool CanExecuteConsultarTestCommand()
        {
            return true;
        }

        public IMvxAsyncCommand MostrarDocumentosMiFIDCommand => _mostrarDocumentosMiFIDCommand ??= new MvxAsyncCommand(async () => await ExecuteMostrarDocumentosMiFIDCommand(), CanExecuteMostrarDocumentosMiFIDCommand);

        /// <summary>
        /// Unlike the other two commands, this one sets no IsBusy and makes no server call before
        /// navigating.
        /// </summary>
        private async Task ExecuteMostrarDocumentosMiFIDCommand()
        {
            try
            {
                await _navigationService.Navigate<ContratosUsuarioMIFIDDocumentosViewModel>();
                // Tracked only after the navigation call returns without throwing; if navigation
                // fails, the catch block runs and no state is recorded.
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("otras pantallas", "productos mifid", "documentos mifid")
                .WithProcessOrigin("perfil usuario").Build());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always true, so the documents screen can be opened at any time regardless of the
        /// contract or test state.
        /// </summary>
        private bool CanExecuteMostrarDocumentosMiFIDCommand()
        {
            return true;
        }

    }
}
