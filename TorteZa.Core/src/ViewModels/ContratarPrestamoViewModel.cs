/*
 * Drives the entry screen for contracting a loan. Initialize sets the title and image, builds the
 * analytics flat, sends an access data layer, then asks the loan manager for a scoring and turns
 * its maximum amount and term into a localized message. SimularCommand sends a simulation-start
 * data layer and opens the simulation screen with the same flat. Both data-layer methods read the
 * flat field, so they depend on Initialize having filled it.
 */
using TorteZa.Core;
using TorteZa.Core.JaltatixManagers.Prestamos;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratarPrestamoViewModel : BaseWizardViewModel<ContratarPrestamoViewModelArgs>
    {
        private readonly IPrestamosIberManager _prestamosManager;
        /// <summary>
        /// Analytics properties shared by both data-layer builders and the simulation screen; it
        /// stays null until Initialize sets it, which is why the builders read it through
        /// null-conditional access.
        /// </summary>
        private PropiedadesFlat flat;


        public ContratarPrestamoViewModel(IPrestamosIberManager prestamosManager)
        {
            this._prestamosManager = prestamosManager;
        }
        public override void Prepare()
        {
            base.Prepare();
        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                this.Title = GetLocalizedText("Title");
                this.RutaImagen = await this.ObtenerImagen("contratarPrestamowelcome");
                // With no input flat, a new one with origin "dashboard" is used; this must run
                // before GenerarFlatAccesoPrestamos, which reads flat.
                this.flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "dashboard" };
                GenerarFlatAccesoPrestamos();

                var ex = await _prestamosManager.ObtenerScoring();

                // The amount is rounded to two decimals (15000.456 becomes 15000.46); the cast
                // truncates the term, so 8.0 becomes "8".
                var importeMaximo = Math.Round((double)ex?.Producto?.ImporteMaximoOperacion!, 2);
                var anyios = ((int)ex?.Producto?.DuracionMaximaOperacion!).ToString();
                var amountVM = new AmountViewModel() { Amount = importeMaximo, Currency = "€" };
                // The localized template receives the AmountViewModel as its first argument and
                // the term string as its second.
                MensajeMaximosStr = string.Format(GetLocalizedText("MensajesMaximos"), amountVM, anyios);

            }
            catch (JaltatixBackendException ex)
            {
                // A friendly message equal to the localized opposition text gets its own alert and
                // closes the screen, returning before the generic handler; any other backend error
                // goes to HandleTalvotixError and navigates back.
                if ((ex.FriendlyMessage.Equals(GetLocalizedText("OposicionPrestamosError"))))
                {
                    await _navigationService.ShowAlertDialogAsync(ex.FriendlyMessage, GetLocalizedText("ConsultaOficina"), "OK");
                    await _navigationService.Close(this);
                    return;
                }
                await HandleTalvotixError(ex, navigateBack: true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Runs on every path, including the early return after closing, so the busy flag
                // is always cleared.
                IsBusy = false;
            }
        }
        public override void ViewAppearing()
        {
            base.ViewAppearing();
        }

        private byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        private IMvxAsyncCommand _simularCommand;
        /// <summary>
        /// The command is created on first access and reused afterwards.
        /// </summary>
        public IMvxAsyncCommand SimularCommand => _simularCommand ??= new MvxAsyncCommand(SimularCommandExecute);
        private async Task SimularCommandExecute()
        {
            try
            {
                this.IsBusy = true;
                RegistrarIncioSimulacionFlat();
                if (App.IsiOS())
                {
                    Title = string.Empty;
                }

                await _navigationService.Navigate<SimularPrestamoViewModel, SimularPrestamoViewModelArgs>(new SimularPrestamoViewModelArgs
                {
                    Flat = flat
                });
            }
            catch (Exception ex)
            {
                // Unlike Initialize, a failure here does not navigate back, so the user stays on
                // this screen.
                await HandleTalvotixError(ex, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        private AmountViewModel _ImporteMaximo;

        public AmountViewModel ImporteMaximo
        {
            get => _ImporteMaximo;
            set => SetProperty(ref _ImporteMaximo, value);
        }

        private string _MensajeMaximosStr;

        public string MensajeMaximosStr
        {
            get => _MensajeMaximosStr;
            set => SetProperty(ref _MensajeMaximosStr, value);
        }

        public override async Task<bool> OnCancelRequested()
        {
            // Cancelling closes the whole wizard without animation and returns whatever
            // ChangePresentation reports.
            return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(animated: false));
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns no dictionary; this screen sends its data layers through the explicit
            // TrackState calls below.
            return null;
        }

        private void RegistrarIncioSimulacionFlat()
        {
            var slideB = new DataLayerBuilder();
            // Marks step "1" of the simulation process as started, with event 1 tied to the flat's
            // transaction id.
            slideB.WithSubsections("financiacion", "contratacion", "1 inicio", "", "", "");
            slideB.WithProductType("financiacion")
                .WithProductArea("particulares")
                .WithTransactionID(flat?.TransactionId)
                .WithProcessStep("1")
                .WithProcessType("simulacion")
                .WithProcessName("simulacion prestamo")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                .WithProcessOrigin(flat?.ProcessOrigin)
                .WithEvent(1, flat?.TransactionId);

            TrackState(slideB.Build());
        }

        private void GenerarFlatAccesoPrestamos()
        {
            var builder = new DataLayerBuilder();

            builder.WithSubsections("financiacion", "contratacion", "acceso", "", "", "");

            builder.WithProductName(flat?.ProductName);
            builder.WithProductType("prestamos");
            builder.WithTransactionID(flat?.TransactionId);
            builder.WithProcessType("prestamos");
            builder.WithProcessName("contratacion prestamo");
            builder.WithProcessOrigin(flat?.ProcessOrigin);
            builder.WithEvent("event34");
            builder.WithEventCategory("acceso");
            builder.WithEventAction(flat?.ProcessOrigin);
            builder.WithEventDetail("contratar prestamo");
            // With origin "dashboard" the link name is "acceso:dashboard:contratar prestamo"; a
            // null origin is joined as empty, giving "acceso::contratar prestamo".
            builder.WithLinkName(string.Join(":", "acceso", flat?.ProcessOrigin, "contratar prestamo"));

            TrackState(builder.Build());
        }
    }
}
