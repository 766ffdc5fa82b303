/*
 * Shows the confirmation step of the health insurance contract flow. Initialize fetches the
 * receipt for the signed operation, saves it as a PDF and publishes the saved path through
 * Filepath for the view to bind. The commands can fetch and open the receipt again, or move on to
 * the card information screen or the summary screen, each passing the same DatosSeguroSalud along.
 * Exceptions in Initialize and in those three commands go to HandleTalvotixError with the same
 * arguments. CerrarCommand navigates to HomeResumenViewModel.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Core.JaltatixManagers.Seguros;
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using MvvmCross.ViewModels;
using MvvmCross.Navigation;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross;
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using TorteZa.Core.Models;
using static System.Net.Mime.MediaTypeNames;
using Microsoft.AspNetCore.SignalR.Client;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// Input for this screen. InputParameter.DatosSeguroSalud is dereferenced without a null check
	/// in Initialize and in the commands, so callers must set it.
	/// </summary>
	public class ContratacionSaludConfirmacionViewModelArgs : BaseViewModelArgs
	{
		public DatosSegurosSaludItemViewModel DatosSeguroSalud { get; set; }
    }

	public class ContratacionSaludConfirmacionViewModel : BaseReturnableWizardViewModel<ContratacionSaludConfirmacionViewModelArgs>
	{
        /// <summary>
        /// True here, while the insured-data screen returns false, so the wizard base treats this
        /// screen differently from that one.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        private string filepath;

        public ContratacionSaludConfirmacionViewModel()
		{
		}

		/// <summary>
		/// Base initialization runs before the try block, so a failure there is not routed to
		/// HandleTalvotixError.
		/// </summary>
		public override async Task Initialize()
        {
   
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The receipt is looked up by the signed operation's IdOperacionFirma. A null
                // response or a null Justificante leaves Filepath null and raises no error.
                var response = await Mvx.IoCProvider.Resolve<ISegurosSaludManager>().GetJustificante(InputParameter.DatosSeguroSalud.IdOperacionFirma);

                IDocumentManager docManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                if (response != null && response.Justificante != null)
                {
                    // The file name is response.Nombre plus ".pdf", so a Nombre of "Poliza" is
                    // saved as "Poliza.pdf". The path the document manager returns is what the
                    // view binds to.
                    Filepath = await docManager.SaveFileFromByteArray(response.Justificante, response.Nombre + ".pdf");
                }

            }
            catch (Exception ex)
            {
                // Failures in the lookup or the save are passed to the shared handler. This screen
                // passes false as the second argument, while the insured-data screen's Initialize
                // passes true.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Runs on success and on failure, so the busy indicator never stays on after
                // Initialize.
                IsBusy = false;
            }

        }

        public string Filepath
        {
            get { return filepath; }
            set
            {
                // SetProperty raises the change notification, so the bound view updates once the
                // asynchronous save completes.
                SetProperty(ref filepath, value);
            }
        }

        private IMvxAsyncCommand _guardarJustificanteCommand;
        /// <summary>
        /// The command is created on first access and then cached in the backing field. Its
        /// can-execute predicate always returns true.
        /// </summary>
        public IMvxAsyncCommand GuardarJustificanteCommand =>
            _guardarJustificanteCommand
            ?? (_guardarJustificanteCommand = new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand()
            , () => CanExecuteGuardarJustificanteCommand()));

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // Uses IsBusyDocumento rather than IsBusy, and the finally block resets it even
                // when the fetch or the open throws.
                IsBusyDocumento = true;
                
                // Fetches the receipt again instead of reading Filepath, so this still works when
                // the initial save produced no file.
                var response = await Mvx.IoCProvider.Resolve<ISegurosSaludManager>().GetJustificante(InputParameter.DatosSeguroSalud.IdOperacionFirma);

                if (response != null && response.Justificante != null)
                {
                    IDocumentManager docManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                    // The current date is appended as day, month and four-digit year with no
                    // separators, so Nombre "Poliza" becomes "Poliza_" followed by eight digits
                    // and ".pdf". Nombre is also passed on as the document title.
                    await docManager.OpenPdf(response.Justificante, $"{response.Nombre}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", response.Nombre);
                }
                else
                {
                    //Lanzar modal de error
                    await _navigationService.ShowAlertDialogAsync(
                        "No ha sido posible obtener el justificante",
                        GetLocalizedSharedText("ErrorTitle"),
                        GetLocalizedSharedText("Ok"));
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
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


        private IMvxAsyncCommand _informacionTarjetaCommand;
        public IMvxAsyncCommand InformacionTarjetaCommand =>
            _informacionTarjetaCommand
            ?? (_informacionTarjetaCommand = new MvxAsyncCommand(async () => await ExecuteInformacionTarjetaCommand()
            , () => CanExecuteInformacionTarjetaCommand()));

        private async Task ExecuteInformacionTarjetaCommand()
        {
            try
            {
                // The card information screen receives the same Flat and policy data, so it can
                // continue the flow from this point.
                ContratacionSaludInformacionTarjetaViewModelArgs parameter = new ContratacionSaludInformacionTarjetaViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    DatosSeguroSalud = InputParameter.DatosSeguroSalud
                };

                await _navigationService.Navigate<ContratacionSaludInformacionTarjetaViewModel, ContratacionSaludInformacionTarjetaViewModelArgs>(parameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteInformacionTarjetaCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand =>
            _continuarCommand
            ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand()
            , () => CanExecuteContinuarCommand()));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The summary screen gets the same arguments as the card information screen: Flat
                // and the unchanged policy data.
                ContratacionSaludResumenViewModelArgs parameter = new ContratacionSaludResumenViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    DatosSeguroSalud = InputParameter.DatosSeguroSalud
                };

                await _navigationService.Navigate<ContratacionSaludResumenViewModel, ContratacionSaludResumenViewModelArgs>(parameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }

        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        private IMvxAsyncCommand cerrarCommand;
        /// <summary>
        /// There is no can-execute predicate and no try/catch, so an exception from this navigation
        /// propagates out of the command.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => cerrarCommand
            ?? (cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));
        
        private async Task ExecuteCerrarCommand()
        {
            await _navigationService.Navigate<HomeResumenViewModel>();
        }
    }
}
