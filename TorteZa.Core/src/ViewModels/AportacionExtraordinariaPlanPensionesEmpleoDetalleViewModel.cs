/*
 * Shows the pre-signing summary of an extraordinary contribution to an employment pension plan.
 * Initialize first sends a step-5 analytics state through RegistrarDetalle, which also writes the
 * amount into the shared Flat object. It then fills eight bound string properties from
 * InputParameter.DatosAportacionExtraordinaria and the device's current date. ContinuarCommand
 * hands the same contribution data, operation id and Flat object to the Firma screen, where the
 * operation is started and signed. Failures in Initialize or in ContinuarCommand go to
 * HandleTalvotixError instead of escaping to the caller.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AportacionExtraordinariaPlanPensionesEmpleoDetalleViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPlanPensionesEmpleoDetalleViewModelArgs>
    {
        /// <summary>
        /// Backing fields for the bound properties below; Initialize sets each one once, and every
        /// one holds display text rather than a number or date.
        /// </summary>
        private string _NombreCuentaPlanPensionesEmpleo;
        private string _NumeroCuentaPlanPensionesEmpleo;
        private string _NombrePlanPensionEmpleo;
        private string _NombreCuentaCargo;
        private string _NumeroCuentaCargo;
        private string _Importe;
        private string _FechaOperacion;
        private string _FechaValorLiquidativo;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;


        public AportacionExtraordinariaPlanPensionesEmpleoDetalleViewModel() : base()
        {
        }

        /// <summary>
        /// base.Initialize runs before the try, so an exception there is not routed to
        /// HandleTalvotixError and IsBusy is not touched.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Runs before any display field is set, so if it throws, every property below
                // stays null and the error goes to the catch block.
                RegistrarDetalle();
                // Each null-conditional chain yields null when the arguments, the contribution
                // data or the selected item is missing, and the bound property then holds null.
                NombreCuentaPlanPensionesEmpleo = InputParameter?.DatosAportacionExtraordinaria?.CuentasPlanPensionesEmpleoSeleccionada?.Nombre;
                NumeroCuentaPlanPensionesEmpleo = InputParameter?.DatosAportacionExtraordinaria?.CuentasPlanPensionesEmpleoSeleccionada?.Numero;
                NombrePlanPensionEmpleo = InputParameter?.DatosAportacionExtraordinaria?.PlanPensionesEmpleoSeleccionado?.Nombre;
                NombreCuentaCargo = InputParameter?.DatosAportacionExtraordinaria?.CuentaSeleccionada?.Alias;
                // The charge account number is passed through
                // StringToShortOfuscadoCuentaConverter.OfuscarNumero before display, and the same
                // call builds CuentaCargo on the Resumen screen.
                NumeroCuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosAportacionExtraordinaria?.CuentaSeleccionada?.NumCuenta);
                // The localized "ImporteStr" text serves as the composite format string and the
                // amount is its argument, so the wording and layout of the amount come from the
                // resource.
                Importe = string.Format(GetLocalizedText("ImporteStr"), InputParameter?.DatosAportacionExtraordinaria?.Importe);
                // Both dates come from the device's local clock when the screen loads, formatted
                // day/month/four-digit year. They are not read from the operation data.
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy");
                FechaValorLiquidativo = DateTime.Now.ToString("dd/MM/yyyy");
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

        public String NombreCuentaPlanPensionesEmpleo { get => _NombreCuentaPlanPensionesEmpleo; set => SetProperty(ref _NombreCuentaPlanPensionesEmpleo, value); }
        public String NumeroCuentaPlanPensionesEmpleo { get => _NumeroCuentaPlanPensionesEmpleo; set => SetProperty(ref _NumeroCuentaPlanPensionesEmpleo, value); }
        public String NombrePlanPensionEmpleo { get => _NombrePlanPensionEmpleo; set => SetProperty(ref _NombrePlanPensionEmpleo, value); }
        public String NombreCuentaCargo { get => _NombreCuentaCargo; set => SetProperty(ref _NombreCuentaCargo, value); }
        public String NumeroCuentaCargo { get => _NumeroCuentaCargo; set => SetProperty(ref _NumeroCuentaCargo, value); }
        public String Importe { get => _Importe; set => SetProperty(ref _Importe, value); }
        public String FechaOperacion { get => _FechaOperacion; set => SetProperty(ref _FechaOperacion, value); }
        public String FechaValorLiquidativo { get => _FechaValorLiquidativo; set => SetProperty(ref _FechaValorLiquidativo, value); }



        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Created lazily on the first get and reused afterwards, so every binding receives
                // the same command instance.
                _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand(),
                () => CanExecuteContinuarCommand());
                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The Firma screen takes its operation id from these args and uses it to start the
                // operation. Flat is passed along so that its analytics can read the
                // ProcessQuantity written in RegistrarDetalle.
                AportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs args = new AportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs()
                {
                    DatosAportacionExtraordinaria = InputParameter?.DatosAportacionExtraordinaria,
                    IdOperacion = InputParameter.IdOperacion,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<AportacionExtraordinariaPlanPensionesEmpleoFirmaViewModel, AportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                // Unlike Initialize, this call passes false as the second argument to
                // HandleTalvotixError, and IsBusy is not changed around the navigation.
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Always true, so Continuar is never disabled by this view model.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        /// <summary>
        /// Returns null; this screen's analytics go out through TrackState in RegistrarDetalle
        /// instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarDetalle()
        {
            // Read without a null-conditional, unlike the later reads of Flat. The write below
            // goes to the object that InputParameter holds, so the WithProcessQuantity call that
            // follows reads back this same value.
            PropiedadesFlat flat = InputParameter.Flat;
            // The interpolation applies the N2 format to the amount. If InputParameter, the data
            // or Importe is null, ProcessQuantity becomes an empty string.
            flat.ProcessQuantity = $"{InputParameter?.DatosAportacionExtraordinaria?.Importe:N2}";
            // Sends the analytics state for step "5" with event 5 and the transaction id.
            // ProductCode and the last two subsection levels are sent as empty strings.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de empleo", "aportaciones", "aportacion extraordinaria", "5 resumen", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProcessStep("5")
                .WithProductType("planes de empleo")
                .WithProductCode("")
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("en curso")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(5, InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }
}
