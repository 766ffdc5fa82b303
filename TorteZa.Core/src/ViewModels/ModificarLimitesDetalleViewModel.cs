/*
 * Shows a summary of a card limit change before it is signed. Initialize reads the selected card
 * and its current and requested limits from InputParameter and turns them into formatted text
 * properties for binding. A requested limit only gets text when its amount differs from the
 * current one. The monthly credit limit is only shown for credit cards. ModificarLimitesCommand
 * packs the same input into ModificarLimitesFirmaViewModelArgs, navigates to the signing screen
 * and then records an analytics state, while back and cancel both ask for confirmation before
 * returning to the root view.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ModificarLimitesDetalleViewModel : BaseReturnableWizardViewModel<ModificarLimitesDetalleViewModelArgs>
    {
        public ModificarLimitesDetalleViewModel()
        {
        }

        /// <summary>
        /// Awaits base initialization before reading InputParameter, then does all formatting
        /// inside one try so that any failure goes to HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                NombreTarjeta = InputParameter?.TarjetaSeleccionada?.Nombre;
                NumeroTarjeta = InputParameter?.TarjetaSeleccionada?.Numero;

                // Default values for the two counters when no monthly credit section is shown; the
                // credit block below raises each by one (to 4 and 3) when that section is added.
                ContadorCajeros = 3;
                ContadorComprasDiarias = 2;
                // True only for cards of type Credito; a null InputParameter or null card gives
                // false.
                MostrarLimiteCredito = InputParameter?.TarjetaSeleccionada?.Tipo == TipoTarjeta.Credito;

                // Needs both a monthly credit limit in the input and a credit card; otherwise
                // LimiteMensualCredito and NuevoLimiteMensualCredito keep their previous values,
                // which are null on a new instance.
                if(InputParameter?.LimiteMensualCredito != null && MostrarLimiteCredito)
                {
                    LimiteMensualCredito = string.Format(GetLocalizedText("Limite"), InputParameter?.LimiteMensualCredito.Limite);
                    // The new-limit text is built only when NuevoLimite.AmountValue differs from
                    // Limite.AmountValue; with equal amounts, for example both 5000, the property
                    // is set to null.
                    NuevoLimiteMensualCredito = InputParameter.LimiteMensualCredito.NuevoLimite.AmountValue != InputParameter.LimiteMensualCredito.Limite.AmountValue ? string.Format(GetLocalizedText("NuevoLimite"), InputParameter?.LimiteMensualCredito.NuevoLimite) : null;
                    ContadorCajeros = 4;
                    ContadorComprasDiarias = 3;
                }

                // The current and new limits are both passed through the localized "Limite" and
                // "NuevoLimite" templates, and string.Format renders the limit object itself into
                // the placeholder.
                LimiteComprasDiarias = string.Format(GetLocalizedText("Limite"), InputParameter?.LimiteComprasDiarias.Limite);
                // Same rule as the credit limit; if InputParameter is null, both sides of the
                // comparison are null, they compare equal, and the property becomes null.
                NuevoLimiteComprasDiarias = InputParameter?.LimiteComprasDiarias.NuevoLimite.AmountValue != InputParameter?.LimiteComprasDiarias.Limite.AmountValue ? string.Format(GetLocalizedText("NuevoLimite"), InputParameter?.LimiteComprasDiarias.NuevoLimite) : null;

                LimiteDisposicionEnCajeros = string.Format(GetLocalizedText("Limite"), InputParameter?.LimiteDisposicionEnCajeros?.Limite);
                NuevoLimiteDisposicionEnCajeros = InputParameter?.LimiteDisposicionEnCajeros.NuevoLimite.AmountValue != InputParameter?.LimiteDisposicionEnCajeros.Limite.AmountValue ? string.Format(GetLocalizedText("NuevoLimite"), InputParameter?.LimiteDisposicionEnCajeros.NuevoLimite) : null;

                // Day, abbreviated month and year in the current culture; any periods in the month
                // abbreviation are removed and the text is lower-cased. The result is also handed
                // to the signing step.
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
            }
            catch (Exception ex)
            {
                // Setup errors go to the shared handler with the extra true flag, while the
                // command handler below uses its default.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs even after an error, so the busy state never stays on.
                IsBusy = false;
            }
        }
        private string _nombreTarjeta;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad NombreTarjeta.
        /// </summary>
        public string NombreTarjeta
        {
            get { return _nombreTarjeta; }
            set
            {
                SetProperty(ref _nombreTarjeta, value, "NombreTarjeta");
            }
        }
        private string _numeroTarjeta;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad NumeroTarjeta.
        /// </summary>
        public string NumeroTarjeta
        {
            get { return _numeroTarjeta; }
            set
            {
                SetProperty(ref _numeroTarjeta, value, "NumeroTarjeta");
            }
        }
        private string _limiteMensualCredito;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad LimiteMensualCredito.
        /// </summary>
        public string LimiteMensualCredito
        {
            get { return _limiteMensualCredito; }
            set
            {
                SetProperty(ref _limiteMensualCredito, value, "LimiteMensualCredito");
            }
        }
        private string _nuevoLimiteMensualCredito;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad NuevoLimiteMensualCredito.
        /// </summary>
        public string NuevoLimiteMensualCredito
        {
            get { return _nuevoLimiteMensualCredito; }
            set
            {
                SetProperty(ref _nuevoLimiteMensualCredito, value, "NuevoLimiteMensualCredito");
            }
        }
        private string _limiteComprasDiarias;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad LimiteComprasDiarias.
        /// </summary>
        public string LimiteComprasDiarias
        {
            get { return _limiteComprasDiarias; }
            set
            {
                SetProperty(ref _limiteComprasDiarias, value, "LimiteComprasDiarias");
            }
        }
        private string _nuevoLimiteComprasDiarias;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad NuevoLimiteComprasDiarias.
        /// </summary>
        public string NuevoLimiteComprasDiarias
        {
            get { return _nuevoLimiteComprasDiarias; }
            set
            {
                SetProperty(ref _nuevoLimiteComprasDiarias, value, "NuevoLimiteComprasDiarias");
            }
        }
        private string _limiteDisposicionEnCajeros;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad LimiteDisposicionEnCajeros.
        /// </summary>
        public string LimiteDisposicionEnCajeros
        {
            get { return _limiteDisposicionEnCajeros; }
            set
            {
                SetProperty(ref _limiteDisposicionEnCajeros, value, "LimiteDisposicionEnCajeros");
            }
        }
        private string _nuevoLimiteDisposicionEnCajeros;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad NuevoLimiteDisposicionEnCajeros.
        /// </summary>
        public string NuevoLimiteDisposicionEnCajeros
        {
            get { return _nuevoLimiteDisposicionEnCajeros; }
            set
            {
                SetProperty(ref _nuevoLimiteDisposicionEnCajeros, value, "NuevoLimiteDisposicionEnCajeros");
            }
        }
        private int _ContadorComprasDiarias;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad ContadorComprasDiarias.
        /// </summary>
        public int ContadorComprasDiarias
        {
            get { return _ContadorComprasDiarias; }
            set
            {
                SetProperty(ref _ContadorComprasDiarias, value, "ContadorComprasDiarias");
            }
        }
        private int _ContadorCajeros;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad ContadorCajeros.
        /// </summary>
        public int ContadorCajeros
        {
            get { return _ContadorCajeros; }
            set
            {
                SetProperty(ref _ContadorCajeros, value, "ContadorCajeros");
            }
        }
        private string _FechaOperacion;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad FechaOperacion.
        /// </summary>
        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set
            {
                SetProperty(ref _FechaOperacion, value, "FechaOperacion");
            }
        }

        /// <summary>
        /// Created on first access and then cached, so every binding gets the same instance.
        /// </summary>
        private IMvxAsyncCommand _modificarLimitesCommand;
        /// <summary>
        /// Obtiene el comando Tramitar.
        /// </summary>
        public IMvxAsyncCommand ModificarLimitesCommand
        {
            get
            {
                return _modificarLimitesCommand ?? (_modificarLimitesCommand = new MvxAsyncCommand(async () => await ExecuteModificarLimitesCommand(), () => CanExecuteModificarLimitesCommand()));
            }
        }

        private async Task ExecuteModificarLimitesCommand()
        {
            try
            {
                // Passes on the original limit objects rather than the formatted texts, together
                // with the FechaOperacion string computed in Initialize, so the date is fixed when
                // this screen was set up rather than computed again.
                ModificarLimitesFirmaViewModelArgs args = new ModificarLimitesFirmaViewModelArgs
                {
                    TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                    FechaOperacion = FechaOperacion,
                    LimiteMensualCredito = InputParameter?.LimiteMensualCredito,
                    LimiteComprasDiarias = InputParameter?.LimiteComprasDiarias,
                    LimiteDisposicionEnCajeros = InputParameter?.LimiteDisposicionEnCajeros,
                    Flat = InputParameter?.Flat
                };

                // The analytics state is recorded only after Navigate completes; if navigation
                // throws, it is skipped and the error is handled below.
                await _navigationService.Navigate<ModificarLimitesFirmaViewModel, ModificarLimitesFirmaViewModelArgs>(args);

                RegistrarInicioFirmaAdobe();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteModificarLimitesCommand()
        {
            // Always true, so this check never disables the command.
            return true;
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Back navigation is treated as a cancel request, so it shows the same confirmation
        /// instead of moving to a previous step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await OnCancelRequested();
        }

        /// <summary>
        /// Returns false without navigating when the dialog is declined; on confirmation it resets
        /// to the root view without animation and returns whatever ChangePresentation reports.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ShowConfirmationDialogAsync(
                   GetLocalizedSharedText("WizardCancelMessage"),
                   GetLocalizedSharedText("WizardCancelTitle"),
                   GetLocalizedSharedText("WizardCancelYes"),
                   GetLocalizedSharedText("WizardCancelNo"))
                   ? await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false))
                   : false;
        }

        private bool _MostrarLimiteCredito;
        /// <summary>
        /// Obtiene o establece el valor de la propiedad MostrarLimiteCredito.
        /// </summary>
        public bool MostrarLimiteCredito
        {
            get { return _MostrarLimiteCredito; }
            set
            {
                SetProperty(ref _MostrarLimiteCredito, value, "MostrarLimiteCredito");
            }
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Records the start of the signing step (step "2", status "en curso") for Adobe Analytics.
        /// Product name, origin and transaction id come from Flat and are null when InputParameter
        /// or Flat is null. The transaction id feeds both event 2 and the transaction field.
        /// </summary>
        private void RegistrarInicioFirmaAdobe()
        {
            var data = new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("tarjetas", "modificar limites tarjeta", "2 firma", "", "", "")
            .WithProductType("tarjetas")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductCode("")
            .WithProcessStep("2")
            .WithProcessType("operativa cliente")
            .WithProcessName("modificar limites tarjeta")
            .WithProcessStatus("en curso")
            .WithEvent(2, InputParameter?.Flat?.TransactionId)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build();

            TrackState(data);
        }
    }

}
