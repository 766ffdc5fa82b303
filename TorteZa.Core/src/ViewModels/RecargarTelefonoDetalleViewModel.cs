/*
 * Shows a review of a mobile top-up before it is signed. Initialize copies the card, operator,
 * contact and amount from its input into bindable strings and stamps the current date. The main
 * command forwards the same input, including IdOperacion, to RecargarTelefonoFirmaViewModel.
 * Leaving by back or cancel first asks the user to confirm, and only a confirmation resets
 * navigation to the root view. The display strings are filled once, so later changes to the input
 * are not reflected.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this screen; its fields are copied unchanged into the signature screen's
    /// arguments.
    /// </summary>
    public class RecargarTelefonoDetalleViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaOrigen { get; set; }
        public Guid IdOperacion { get; set; }
        public string NombreContacto { get; set; }
        public string NumeroContacto { get; set; }
        public string NombreOperadora { get; set; }
        public AmountViewModel Importe { get; set; }
    }

    public class RecargarTelefonoDetalleViewModel : BaseReturnableWizardViewModel<RecargarTelefonoDetalleViewModelArgs>
    {
        private string _NombreTarjetaOrigen;
        /// <summary>
        /// Display strings filled once by Initialize; each setter goes through SetProperty so bound
        /// views refresh.
        /// </summary>
        public string NombreTarjetaOrigen
        {
            get { return _NombreTarjetaOrigen; }
            set { SetProperty(ref _NombreTarjetaOrigen, value); }
        }
        private string _NumeroTarjetaOrigen;
        public string NumeroTarjetaOrigen
        {
            get { return _NumeroTarjetaOrigen; }
            set { SetProperty(ref _NumeroTarjetaOrigen, value); }
        }

        private string _Operadora;
        public string Operadora
        {
            get { return _Operadora; }
            set { SetProperty(ref _Operadora, value); }
        }
        private string _NombreContacto;
        public string NombreContacto
        {
            get { return _NombreContacto; }
            set { SetProperty(ref _NombreContacto, value); }
        }

        private string _NumeroContacto;
        public string NumeroContacto
        {
            get { return _NumeroContacto; }
            set { SetProperty(ref _NumeroContacto, value); }
        }
        private string _Importe;
        public string Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value); }
        }
        private string _FechaOperacion;
        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }

        private string _NumeroOperacion;
        public string NumeroOperacion
        {
            get { return _NumeroOperacion; }
            set { SetProperty(ref _NumeroOperacion, value); }
        }
        /// <summary>
        /// True here and false on the later confirmation screen; the base wizard class decides what
        /// the flag changes.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public RecargarTelefonoDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Null-conditional reads leave a field null when the input or its card is missing,
                // instead of throwing.
                NombreTarjetaOrigen = this.InputParameter?.TarjetaOrigen?.Nombre;
                NumeroTarjetaOrigen = this.InputParameter?.TarjetaOrigen?.Numero;
                // The localized Operadora text serves as a format string; a null operator name is
                // inserted as an empty string by string.Format.
                Operadora = string.Format(GetLocalizedText("Operadora"), this.InputParameter?.NombreOperadora);
                NombreContacto = this.InputParameter?.NombreContacto;
                NumeroContacto = this.InputParameter?.NumeroContacto;
                // The amount object is inserted into the localized ImporteValor format through its
                // own string conversion.
                Importe = string.Format(GetLocalizedText("ImporteValor"), this.InputParameter?.Importe);
                // Uses the device clock and the current culture, not a date from the input.
                // Periods that some cultures add to abbreviated month names are removed and the
                // result is lower-cased, so an abbreviation like "Ene." appears as "ene".
                FechaOperacion = System.DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _RecargarTelefonoCommand;
        public IMvxAsyncCommand RecargarTelefonoCommand
        {
            get
            {
                // Created on first read and cached; its can-execute delegate always returns true.
                return _RecargarTelefonoCommand ?? (_RecargarTelefonoCommand = new MvxAsyncCommand(
                   async () => { await ExecuteRecargarTelefonoCommand(); },
                   () => { return CanExecuteRecargarTelefonoCommand(); }));
            }
        }
        /// <summary>
        /// Copies every input field, including IdOperacion and the inherited Flat, into the
        /// signature screen's arguments. Any exception raised while building them or navigating is
        /// handed to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteRecargarTelefonoCommand()
        {
            try
            {
                var mvxParameters = new RecargarTelefonoFirmaViewModelArgs
                {
                    TarjetaOrigen = this.InputParameter?.TarjetaOrigen,
                    IdOperacion = this.InputParameter.IdOperacion,
                    NombreContacto = this.InputParameter?.NombreContacto,
                    NumeroContacto = this.InputParameter?.NumeroContacto,
                    NombreOperadora = this.InputParameter?.NombreOperadora,
                    Importe = this.InputParameter?.Importe,
                    Flat = this.InputParameter?.Flat
                };

                await _navigationService.Navigate<RecargarTelefonoFirmaViewModel, RecargarTelefonoFirmaViewModelArgs>(mvxParameters);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }
        private bool CanExecuteRecargarTelefonoCommand()
        {
            return true;
        }

        /// <summary>
        /// Back behaves exactly like cancel; the boolean result of the confirmation is discarded
        /// here.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await OnCancelRequested();
        }

        /// <summary>
        /// The &amp;&amp; short-circuits: ChangePresentation runs only when the user confirms the
        /// dialog. The method returns true only if both the dialog and the presentation change
        /// report true. Declining returns false without touching navigation.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ShowConfirmationDialogAsync(
                       GetLocalizedSharedText("WizardCancelMessage"),
                       GetLocalizedSharedText("WizardCancelTitle"),
                       GetLocalizedSharedText("WizardCancelYes"),
                       GetLocalizedSharedText("WizardCancelNo"),
                       null,
                       ConfirmationButtonStyle.Azul,
                       ConfirmationButtonStyle.Blanco,
                       false, false, false, false,
                       TextMensajeAligment.Left)
                   && await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
        }
    }
}
