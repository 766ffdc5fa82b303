/*
 * Shows the review step of a card transfer before signing. Initialize turns the incoming arguments
 * into display strings: localized amount and concept texts, today's date, masked origin and
 * destination numbers, a destination name that depends on the product type, and a commission text.
 * It then records step 4 in analytics. ContinuarCommand hands the same data to the signing screen,
 * passing the operation id and commission only when an id exists. Back and cancel both ask the
 * user to confirm before returning to the root view.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosTarjetasDesdeTarjetaDetalleViewModelArgs : BaseViewModelArgs
    {
        public Guid? IdOperacion { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
        public TarjetasItemViewModel ProductoOrigen { get; internal set; }
        public CuentasTarjetasItemViewModel ProductoDestino { get; internal set; }
        public string Concepto { get; internal set; }
        public decimal? Comision { get; internal set; }
    }

    public class TraspasosTarjetasDesdeTarjetaDetalleViewModel : BaseReturnableWizardViewModel<TraspasosTarjetasDesdeTarjetaDetalleViewModelArgs>
    {
        private string _Importe;
        public string Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value); }
        }

        private string _Concepto;
        public string Concepto
        {
            get { return _Concepto; }
            set { SetProperty(ref _Concepto, value); }
        }

        private string _comision;
        public string Comision { get => _comision; set { SetProperty(ref _comision, value); } }

        private string _FechaOperacion;
        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }

        private string _NombreProductoOrigen;
        public string NombreProductoOrigen
        {
            get { return _NombreProductoOrigen; }
            set { SetProperty(ref _NombreProductoOrigen, value); }
        }

        private string _numeroProductoOrigen;
        public string NumeroProductoOrigen
        {
            get { return _numeroProductoOrigen; }
            set { SetProperty(ref _numeroProductoOrigen, value); }
        }

        private string _NombreProductoDestino;
        public string NombreProductoDestino
        {
            get { return _NombreProductoDestino; }
            set { SetProperty(ref _NombreProductoDestino, value); }
        }

        private string _numeroProductoDestino;
        public string NumeroProductoDestino
        {
            get { return _numeroProductoDestino; }
            set { SetProperty(ref _numeroProductoDestino, value); }
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
            }
        }
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                var args = new TraspasosTarjetasDesdeTarjetaFirmaViewModelArgs
                {
                    ProductoOrigen = InputParameter?.ProductoOrigen,
                    ProductoDestino = InputParameter?.ProductoDestino,
                    Importe = InputParameter?.Importe,
                    Concepto = InputParameter?.Concepto,
                    Flat = InputParameter?.Flat
                };
                // IdOperacion and Comision travel together: when no operation id arrived, the
                // signing arguments leave both unset, even if a commission was given.
                if (InputParameter?.IdOperacion != null)
                {
                    args.IdOperacion = InputParameter?.IdOperacion;
                    args.Comision = InputParameter?.Comision;
                }
                await _navigationService.Navigate<TraspasosTarjetasDesdeTarjetaFirmaViewModel, TraspasosTarjetasDesdeTarjetaFirmaViewModelArgs>(args);            
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        public TraspasosTarjetasDesdeTarjetaDetalleViewModel()
        {

        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Each localized text is a format template whose first slot receives the value; a
                // null value fills that slot with an empty string.
                Importe = string.Format(GetLocalizedText("Importe"), InputParameter?.Importe);
                Concepto = string.Format(GetLocalizedText("Concepto"), InputParameter?.Concepto);
                // Formats today with an abbreviated month, then strips dots and lowercases, so a
                // month abbreviation written like "Ene." ends up as "ene".
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".","").ToLower();

                NombreProductoOrigen = InputParameter?.ProductoOrigen?.Nombre;
                // The origin masks ProductoOrigen.Numero, while the destination masks
                // ProductoDestino.DisplayNumber; both go through the same converter.
                NumeroProductoOrigen = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.ProductoOrigen?.Numero);


                // Only a TipoProducto.CUENTA destination gets the localized CuentaDestino template
                // around its name; other types show Nombre alone.
                NombreProductoDestino = InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.CUENTA ?
                    string.Format(GetLocalizedText("CuentaDestino"), InputParameter?.ProductoDestino?.Nombre)
                    : InputParameter?.ProductoDestino?.Nombre;
                NumeroProductoDestino = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.ProductoDestino?.DisplayNumber);

                // A null commission shows the ComisionVacia text. Otherwise the decimal becomes a
                // double in an AmountViewModel with the euro sign; for example, 1.50 becomes
                // AmountViewModel(1.5, "€") inside the Comision template.
                Comision = (InputParameter.Comision == null) ? string.Format(GetLocalizedText("ComisionVacia")) : string.Format(GetLocalizedText("Comision"), new AmountViewModel(Convert.ToDouble(InputParameter?.Comision), "€"));

                // Tracking runs last, so an exception in any earlier formatting skips it and goes
                // to the error handler.
                RegistrarDetalleFlat();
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

        /// <summary>
        /// The &amp;&amp; short-circuits: the root view is shown only when the user confirms, and a
        /// refusal returns false without navigating.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return (await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
                && (await _navigationService.ChangePresentation(new RootViewPresentationHint()));
        }

        /// <summary>
        /// Back navigation reuses the cancel flow, so it also asks for confirmation, and it ignores
        /// the result.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await OnCancelRequested();
        }

        /// <summary>
        /// Returns null; this step is tracked through TrackState in RegistrarDetalleFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;

        }

        /// <summary>
        /// Sends the state without checking Flat, unlike the confirmation screen, so a null Flat
        /// passes null for every value read from Flat. The fixed values mark step 4, status en
        /// curso and event 4 keyed by the transaction id.
        /// </summary>
        private void RegistrarDetalleFlat()
        {
            TrackState(new DataLayerBuilder()
                   .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "4 resumen", "")
                   .WithProductName(InputParameter?.Flat?.ProductName)
                   .WithProductType("tarjetas")
                   .WithProductArea("particulares")
                   .WithTransactionID(InputParameter?.Flat?.TransactionId)
                   .WithProcessStep("4")
                   .WithProcessType("operativa cliente")
                   .WithProcessName(InputParameter?.Flat?.ProcessName)
                   .WithProcessStatus("en curso")
                   .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                   .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                   .WithEvent(4, InputParameter?.Flat?.TransactionId)
                   .Build());
        }
    }
}
