/*
 * Second step of the card-blocking wizard, which shows the card's name, number, blocking reason
 * and today's date and then sends the block request. Initialize fills the display fields and sends
 * the step 3 analytics state. ContinuarCommand sends a BloquearTarjetaRequest through
 * ITarjetasOperatoriaManager and, depending on the response, opens the confirmation screen or the
 * error screen. SolicitudBloqueo is set in Initialize and then reused by the later tracking calls
 * and by the error screen's arguments, so Initialize must finish before the command is run.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.AltaModelo;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Argumentos necesarios para inicializar el <see cref="AnularTarjetaDetalleViewModel"/>
    /// </summary>
    public class AnularTarjetaDetalleViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Supplies the name and number shown here, the number sent in the block request, and the
        /// card passed on to the next screen.
        /// </summary>
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        /// <summary>
        /// True means loss and false means theft. This one flag sets the displayed label, the
        /// request reason and the Motivo passed to the confirmation screen.
        /// </summary>
        public bool ExtravioSeleccionado { get; set; }
        public bool DocumentoIdentificativoMarcado { get; set; }
        public AnularTarjetaDetalleViewModelArgs()
        {

        }
    }

    /// <summary>
    /// Clase que lleva la logica del wizard del paso 1 del proceso de anular la tarjeta elegida
    /// </summary>
    public class AnularTarjetaDetalleViewModel : BaseReturnableWizardViewModel<AnularTarjetaDetalleViewModelArgs>
    {

        #region Propiedades
        string _NombreTarjeta;
        public string NombreTarjeta
        {
            get => _NombreTarjeta;
            set => SetProperty(ref _NombreTarjeta, value);
        }

        string _NumeroTarjeta;
        public string NumeroTarjeta
        {
            get => _NumeroTarjeta;
            set => SetProperty(ref _NumeroTarjeta, value);
        }

        /// <summary>
        /// Holds the localized loss or theft label. It is the event detail in all three tracking
        /// states and becomes the title passed to the error screen.
        /// </summary>
        string _SolicitudBloqueo;
        public string SolicitudBloqueo
        {
            get => _SolicitudBloqueo;
            set => SetProperty(ref _SolicitudBloqueo, value);
        }

        /// <summary>
        /// Captured once in Initialize, so it shows the date the screen opened rather than the date
        /// the request is sent.
        /// </summary>
        string _FechaOperacion;
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }
        #endregion

        #region Comandos
        IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Built on first access and then cached. The can-execute check always returns
                // true, so the button is never disabled by this command.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
                return _continuarCommand;
            }
        }
        #endregion

        #region Estados UI
        #endregion


        #region Eventos View

        /// <summary>
        /// The base initialization runs first, and IsBusy is cleared in finally whether filling the
        /// fields succeeds or fails.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The fixed 300 ms pause comes before any field is filled, while the busy
                // indicator is on.
                await Task.Delay(300);

                // These two reads tolerate a missing card and leave the fields null. The reason
                // label below reads InputParameter without a null check.
                NombreTarjeta = InputParameter?.TarjetaSeleccionada?.Nombre;
                NumeroTarjeta = InputParameter?.TarjetaSeleccionada?.Numero;
                // The reason is a two-way choice: anything other than loss is reported as theft.
                SolicitudBloqueo = InputParameter.ExtravioSeleccionado ? GetLocalizedText("Extravio") : GetLocalizedText("Robo");
                // The date is formatted with the current culture's month abbreviation, then dots
                // are removed and it is lowercased, e.g. "12/ene./2024" becomes "12/ene/2024".
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".","").ToLower();

                //DataLayer - CTA principal - Paso 3 - Confirma los datos de la operación
                DetalleAnularTarjetaFlat();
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
        /// Builds the block request, awaits the manager's answer and routes to the confirmation or
        /// error screen. IsBusy stays on for the whole call, including navigation.
        /// </summary>
        async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                // The manager is resolved from the IoC container on each call rather than held in
                // a field.
                var manager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                // The request reason uses the same loss/theft choice as the displayed label. The
                // creator name is the logged-in user's full name.
                var bloqueo = new BloquearTarjetaRequest
                {
                    Motivo = InputParameter.ExtravioSeleccionado ? TipoMotivoBloqueoTarjeta.Extravio : TipoMotivoBloqueoTarjeta.Robo,
                    NombreCreador = App.Usuario.NombreCompleto
                };
                // The card number is passed separately from the request body. With no selected
                // card it is passed as null.
                var data = await manager.BloquearTarjeta(InputParameter?.TarjetaSeleccionada?.Numero, bloqueo);
                // A null response and a rejected one are treated the same, both going to the error
                // screen.
                if (data != null && !data.Rejected)
                {
                    // The reason is mapped to MotivoSolicitudTarjetaDto because the confirmation
                    // screen forwards it to the replacement-card flow.
                    AnularTarjetaConfirmacionViewModelArgs args = new AnularTarjetaConfirmacionViewModelArgs()
                    {
                        TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                        Motivo = InputParameter.ExtravioSeleccionado ? MotivoSolicitudTarjetaDto.Extravio : MotivoSolicitudTarjetaDto.Robo
                    };
                    // Navigation happens before the cache is cleared and the step 4 event is sent,
                    // so a failure in those lands in the catch after the confirmation screen is
                    // already shown.
                    await _navigationService.Navigate<AnularTarjetaConfirmacionViewModel, AnularTarjetaConfirmacionViewModelArgs>(args);

                    // The cached card list is cleared so the blocked card is not shown with its
                    // old state.
                    await Mvx.IoCProvider.Resolve<ICacheService>().ClearPrivateData("tarjetas.txt");

                    //DataLayer - Paso 4
                    ConfirmacionAnularTarjetaFlat();
                }
                else
                {
                    // Only the card and the already-localized reason label are passed to the error
                    // screen, which uses the label in its tracking.
                    AnularTarjetaErrorViewModelArgs args = new AnularTarjetaErrorViewModelArgs()
                    {
                        TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                        SolicitudBloqueoTitulo = SolicitudBloqueo
                    };
                    await _navigationService.Navigate<AnularTarjetaErrorViewModel, AnularTarjetaErrorViewModelArgs>(args);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the request, navigation, cache clearing or step 4 tracking
                // lands here. The error is handled first and the error analytics state is sent
                // afterwards.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");

                //DataLayer - Paso 4
                ErrorAnularTarjetaFlat(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        bool CanExecuteContinuarCommand()
        {
            return true;
        }


        /// <summary>
        /// Unlike the confirmation and error screens, this screen can be returned to, because no
        /// block has been sent while it is shown.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// No generic data layer is produced. Tracking is sent explicitly through the TrackState
        /// calls below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        /// <summary>
        /// Sends step 3 with status "en curso" and event 3 keyed by the transaction id. Any Flat
        /// value may be null if no Flat was passed in.
        /// </summary>
        private void DetalleAnularTarjetaFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "anular tarjeta", "3 resumen", "", "", "")
                .WithProductType("tarjetas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProcessStep("3")
                .WithProductArea("particulares")
                .WithProcessType("anulacion")
                .WithProcessName("anulacion tarjeta")
                .WithProcessStatus("en curso")
                .WithEventDetail(SolicitudBloqueo)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(3, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        /// <summary>
        /// The page content type joins "error:" and the exception type name, e.g.
        /// "error:TimeoutException". The exception message goes into the fourth subsection, or
        /// empty when null.
        /// </summary>
        private void ErrorAnularTarjetaFlat(Exception ex)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + ex.GetType().Name)
                .WithSubsections("tarjetas", "anular tarjeta", "error", ex.Message ?? "", "", "")
                .WithProductType("tarjetas")
                .WithProductArea("particulares")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("anulacion")
                .WithProcessName("anulacion tarjeta")
                .WithEventDetail(SolicitudBloqueo)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }

        /// <summary>
        /// Sends step 4 with status "completado" and event 13. It also adds ProcessDetail, which
        /// the step 3 state does not send.
        /// </summary>
        private void ConfirmacionAnularTarjetaFlat()
        {
            TrackState(
                new DataLayerBuilder()
                    .WithSubsections("tarjetas", "anular tarjeta", "4 operación ok", "", "", "")
                    .WithProductType("tarjetas")
                    .WithProductName(InputParameter?.Flat?.ProductName)
                    .WithProcessStep("4")
                    .WithProductArea("particulares")
                    .WithProcessType("anulacion")
                    .WithProcessName("anulacion tarjeta")
                    .WithProcessStatus("completado")
                    .WithEventDetail(SolicitudBloqueo)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithProcessDetail(InputParameter?.Flat?.ProcessDetail)
                    .WithEvent(13, InputParameter?.Flat?.TransactionId)
                    .Build());
        }
        #endregion

    }
}
