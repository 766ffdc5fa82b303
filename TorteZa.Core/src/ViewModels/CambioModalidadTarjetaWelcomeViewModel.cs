/*
 * Drives the welcome screen of the card payment-mode change flow. Initialize loads the screen
 * image and records an analytics state. The start command then fetches the customer's cards. If
 * any card is a credit card, it opens the payment-mode change screen and forwards the flow data
 * and any preselected card. Otherwise it shows an alert and stays on this screen. Errors on both
 * paths go to HandleTalvotixError, and IsBusy is cleared at the end of each.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mime;
using System.Threading.Tasks;
using TipoTarjeta = TorteZa.Core.Models.TipoTarjeta;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the welcome screen; a non-empty TarjetaSeleccionada is passed on unchanged to the
    /// next screen's args.
    /// </summary>
    public class CambioModalidadTarjetaWelcomeViewModelArgs : BaseViewModelArgs
    {        
        public string TarjetaSeleccionada { get; set; }
    }

    public class CambioModalidadTarjetaWelcomeViewModel : BaseReturnableWizardViewModel<CambioModalidadTarjetaWelcomeViewModelArgs>
    {
        #region Constructor

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;       

        public CambioModalidadTarjetaWelcomeViewModel()
        {
        }

        /// <summary>
        /// Base initialization runs first; a failure while loading the image or tracking is passed
        /// to HandleTalvotixError with true, and IsBusy is cleared in every case.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The image comes back as bytes and is kept in RutaImagen for the view to bind.
                RutaImagen = await ObtenerImagen("cambiomodalidadtarjetawelcome");

                // Tracking runs only after the image has loaded, so if ObtenerImagen throws, no
                // analytics state is recorded.
                InicializarCamobioModoPagoAdobe();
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


        #region Properties
        private byte[] _rutaImagen;
        public byte[] RutaImagen { get => _rutaImagen; set => SetProperty(ref _rutaImagen, value); }
        #endregion

        #region Commands

        private IMvxAsyncCommand _iniciarCambioModalidadCommand;
        public IMvxAsyncCommand IniciarCambioModalidadPagoCommand
        {
            get
            {
                // The command is created on first read and reused afterwards, so every binding
                // gets the same instance.
                _iniciarCambioModalidadCommand = _iniciarCambioModalidadCommand ?? new MvxAsyncCommand(ExecuteIniciarCambioModalidadPagoCommand, CanExecuteIniciarCambioModalidadPagoCommand);
                return _iniciarCambioModalidadCommand;
            }
        }

        private async Task ExecuteIniciarCambioModalidadPagoCommand()
        {
            try
            {
                // The inner catch reports errors with false. The outer finally still clears IsBusy
                // even if HandleTalvotixError itself throws.
                try
                {
                    IsBusy = true;

                    var tarjetas = await Mvx.IoCProvider.Resolve<ITarjetaManager>()
                                                       .GetMisTarjetas(false);

                    // A null list, or one with no card of type Credito, takes the else branch and
                    // shows the alert instead of navigating.
                    if (tarjetas != null && tarjetas.Any(t => t.Tipo == TipoTarjeta.Credito))
                    {
                        var args = new CambioModalidadTarjetaViewModelArgs
                        {
                            Flat = InputParameter?.Flat
                        };

                        // A null or empty preselected card leaves args.TarjetaSeleccionada unset.
                        if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.TarjetaSeleccionada))
                        {
                            args.TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada;
                        }

                        await _navigationService.Navigate<CambioModalidadTarjetaViewModel, CambioModalidadTarjetaViewModelArgs>(args);
                    }
                    else
                    {
                        // Busy is cleared before the alert so the indicator is off while the
                        // dialog is shown; the outer finally clears it again.
                        IsBusy = false;
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("NecesitaTarjetaCredito"), GetLocalizedText("ModalidadPago"), GetLocalizedSharedText("Aceptar"));
                    }
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Always enabled, so the button's state never depends on data.
        /// </summary>
        private bool CanExecuteIniciarCambioModalidadPagoCommand()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// This screen supplies no data layer through this hook; its analytics state is sent from
        /// InicializarCamobioModoPagoAdobe.
        /// </summary>
        public override Dictionary<string, string>? GenerarDataLayer()
        {
            return null;
        }

        #region Métodos privados

        private void InicializarCamobioModoPagoAdobe()
        {
            // Records the welcome step: three subsection levels followed by three empty slots.
            // ProcessOrigin and TransactionId come from the incoming flat data and are null when
            // InputParameter or Flat is missing.
            TrackState(new DataLayerBuilder()
                    .WithSubsections("tarjetas", "cambiar modalidad pago", "bienvenido", "", "", "")
                    .WithProductType("tarjetas")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("cambio modalidad pago")
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .Build());

        }       

        #endregion
    }
}
