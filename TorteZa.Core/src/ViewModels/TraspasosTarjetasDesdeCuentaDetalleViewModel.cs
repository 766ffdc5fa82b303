/*
 * Shows the review step of a transfer from an account to a card, before the Firma step. Initialize
 * turns the input into display strings: localized templates filled with the amount, the concept
 * and an optional fee, plus today's date, the account alias, the card name, and account and card
 * numbers passed through converters. It then records a step-4 analytics state. ContinuarCommand
 * hands the same data, including Flat, to the Firma step. Back and cancel both ask for
 * confirmation and leave for the root view only when the dialog returns true.
 */
using Duende.IdentityModel.OidcClient;
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Same shape as the confirmation arguments except that IdOperacion is nullable here, and it is
    /// passed on unchanged to the Firma step.
    /// </summary>
    public class TraspasosTarjetasDesdeCuentaDetalleViewModelArgs : BaseViewModelArgs
    {
        public Guid? IdOperacion { get; set; }
        public CuentaItemViewModel CuentaSeleccionada { get; internal set; }
        public TarjetasItemViewModel TarjetaSeleccionada { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
        public decimal? Comision { get; internal set; }
        public string Concepto { get; set; }
    }

    public class TraspasosTarjetasDesdeCuentaDetalleViewModel : BaseReturnableWizardViewModel<TraspasosTarjetasDesdeCuentaDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // GetLocalizedText supplies a format template; string.Format inserts the
                // AmountViewModel through its ToString, and a null InputParameter or Importe
                // inserts an empty string.
                Importe = string.Format(GetLocalizedText("Importe"), InputParameter?.Importe);
                Concepto = string.Format(GetLocalizedText("Concepto"), InputParameter?.Concepto);
                // Formats today as day/abbreviated month/year in the current culture, then strips
                // dots and lowercases the result, so a month abbreviation such as "Mar." becomes
                // "mar".
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();         

                // The trailing ! only silences nullable warnings; a missing account still yields
                // null here.
                NombreCuentaOrigen = InputParameter?.CuentaSeleccionada?.Alias!;
                // The IBAN passes through the converter's static OfuscarNumero before display, so
                // the raw value is not bound directly.
                CuentaOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.CuentaSeleccionada?.Iban)!;

                NombreTarjetaDestino = InputParameter?.TarjetaSeleccionada?.Nombre!;
                TarjetaDestino = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.TarjetaSeleccionada?.Numero)!;

                // The fee line is built only when a fee was given, and otherwise Comision stays
                // null; the decimal is converted to double and paired with the euro symbol in an
                // AmountViewModel that fills the template.
                if (InputParameter.Comision != null)
                    Comision = string.Format(GetLocalizedText("Comision"), new AmountViewModel(Convert.ToDouble(InputParameter?.Comision), "€"));

                // Analytics is recorded after all display values are set, and it is skipped if any
                // earlier step throws.
                RegistrarDetalleFlat();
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
        /// The display strings below are set once in Initialize, and SetProperty notifies bound
        /// views of each change.
        /// </summary>
        string _importe;
        public string Importe
        {
            get => _importe;
            set
            {
                SetProperty(ref _importe, value, nameof(Importe));
            }
        }

        string _comision;
        public string Comision
        {
            get => _comision;
            set
            {
                SetProperty(ref _comision, value, nameof(Comision));
            }
        }

        string _Concepto;
        public string Concepto
        {
            get => _Concepto;
            set
            {
                SetProperty(ref _Concepto, value, nameof(Concepto));
            }
        }

        string _FechaOperacion;
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set
            {
                SetProperty(ref _FechaOperacion, value, nameof(FechaOperacion));
            }
        }

        string _NombreCuentaOrigen;
        public string NombreCuentaOrigen
        {
            get => _NombreCuentaOrigen;
            set
            {
                SetProperty(ref _NombreCuentaOrigen, value, nameof(NombreCuentaOrigen));
            }
        }

        string _CuentaOrigen;
        public string CuentaOrigen
        {
            get => _CuentaOrigen;
            set
            {
                SetProperty(ref _CuentaOrigen, value, nameof(CuentaOrigen));
            }
        }

        string _NombreTarjetaDestino;
        public string NombreTarjetaDestino
        {
            get => _NombreTarjetaDestino;
            set
            {
                SetProperty(ref _NombreTarjetaDestino, value, nameof(NombreTarjetaDestino));
            }
        }

        string _TarjetaDestino;
        public string TarjetaDestino
        {
            get => _TarjetaDestino;
            set
            {
                SetProperty(ref _TarjetaDestino, value, nameof(TarjetaDestino));
            }
        }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Created on first access and cached; CanExecute always returns true.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(),
                                                                            () => CanExecuteContinuarCommand());
                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Forwards every input value, including Flat for analytics, to the Firma step;
                // IdOperacion and Comision are copied as they are, null included.
                await _navigationService.Navigate<TraspasosTarjetasDesdeCuentaFirmaViewModel, TraspasosTarjetasDesdeCuentaFirmaViewModelArgs>(new TraspasosTarjetasDesdeCuentaFirmaViewModelArgs()
                {
                    CuentaSeleccionada = InputParameter?.CuentaSeleccionada!,
                    TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada!,
                    Importe = InputParameter?.Importe!,
                    Concepto = InputParameter?.Concepto!,
                    IdOperacion = InputParameter?.IdOperacion != null ? InputParameter?.IdOperacion : null,
                    Comision = InputParameter?.Comision != null ? InputParameter?.Comision : null,
                    Flat = InputParameter?.Flat!
                });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation goes through the same confirmation as the cancel action, so neither one
        /// leaves the wizard without the user agreeing.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await OnCancelRequested();
        }

        public override async Task<bool> OnCancelRequested()
        {
            // The dialog is given the message, title and two button texts, and only a true result
            // leads to the root view.
            if (await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("WizardCancelMessage"),
                                                                     GetLocalizedSharedText("WizardCancelTitle"),
                                                                     GetLocalizedSharedText("WizardCancelYes"),
                                                                     GetLocalizedSharedText("WizardCancelNo")))
            {
                return await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }

            // A false result keeps the user on this step and reports false to the caller.
            return false;
        }

        /// <summary>
        /// Returns null; tracking for this step is sent by RegistrarDetalleFlat.
        /// </summary>
        public override Dictionary<string, string>? GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarDetalleFlat()
        {
            // Unlike the confirmation screen, this call does not check Flat for null, so every
            // Flat value becomes null through the ?. chain when Flat is absent; the step number 4
            // appears in the subsection, the process step and the event.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
               .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "4 resumen", "", "", "")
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
