/*
 * Shows the screen reached when a card block request gets a null or rejected response. It sets the
 * localized title and, after a short pause, sends an error analytics state built from localized
 * texts and the reason label passed in. Closing returns to the root view. Back and cancel both
 * close the whole wizard instead.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Argumentos necesarios para inicializar el <see cref="AnularTarjetaErrorViewModel"/>
    /// </summary>
    public class AnularTarjetaErrorViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        /// <summary>
        /// The localized loss or theft label from the previous step. Here it is used only as the
        /// event detail of the error tracking state.
        /// </summary>
        public string SolicitudBloqueoTitulo { get; set; }
        public AnularTarjetaErrorViewModelArgs()
        {

        }
    }
    /// <summary>
    /// Clase que lleva la logica la confirmacion de la anulacion de tarjetas
    /// </summary>
    public class AnularTarjetaErrorViewModel : BaseReturnableWizardViewModel<AnularTarjetaErrorViewModelArgs>
    {

        #region Comandos
        IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarCommand());
                return _cerrarCommand;
            }
        }
        #endregion

        #region Estados UI
        #endregion

        #region Eventos View


        /// <summary>
        /// IsBusy is cleared in finally whether tracking succeeds or fails.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Tracking runs after the 300 ms pause, inside the try, so a tracking failure goes
                // through the standard error handling.
                await Task.Delay(300);

                ErrorAnularTarjetaFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Returns to the root view, while back and cancel close the wizard through a different
        /// presentation hint.
        /// </summary>
        async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Reached only after a block attempt, so it cannot be returned past; back and cancel close
        /// the wizard.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Returns the task from ChangePresentation directly, so cancelling never shows a
        /// confirmation prompt from this screen.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        public override Task OnBackNavigation()
        {
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }
        #endregion

        /// <summary>
        /// Returns null because this screen's tracking is sent explicitly by
        /// ErrorAnularTarjetaFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Unlike the exception-based error state on the previous step, this one takes its content
        /// type and subsection from this screen's localized Descripcion and Titulo texts. Note the
        /// space after "error:" in the content type.
        /// </summary>
        private void ErrorAnularTarjetaFlat()
        {
            TrackState(new Services.AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType("error: " + GetLocalizedText("Descripcion"))
                .WithSubsections("tarjetas", "anular tarjeta", "error", GetLocalizedText("Titulo"), "", "")
                .WithProductType("tarjetas")
                .WithProductArea("particulares")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("anulacion")
                .WithProcessName("anulacion tarjeta")
                .WithEventDetail(InputParameter?.SolicitudBloqueoTitulo)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
    }
}
