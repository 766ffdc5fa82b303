/*
 * Shows a read-only summary of a merchant payment. Initialize copies the input into bindable
 * properties: NombreOrdenante is shown as Destinatario, CuentaIban as CuentaOrigen and
 * IdReferencia as NumReferencia. The screen gives no way back into the flow. The home command, the
 * cancel request and back navigation all change presentation to the root view, and cancelling asks
 * for no confirmation.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Display-only input; each field is copied as is in Initialize, and none is sent to a service
    /// here.
    /// </summary>
    public class BizumAceptarPagoComerciosResumenViewModelArgs
    {
        public AmountViewModel Importe { get; set; }
        public string Concepto { get; set; }
        public string Fecha { get; set; }
        public string Titulo { get; set; }
        public string Hora { get; set; }
        public string Mensaje { get; set; }
        public string NombreOrdenante { get; set; }
        public string CuentaIban { get; set; }
        public string IdReferencia { get; set; }
    }

    public class BizumAceptarPagoComerciosResumenViewModel : BaseReturnableWizardViewModel<BizumAceptarPagoComerciosResumenViewModelArgs>
    {
        private string _titulo;
        private string _destinatario;
        private AmountViewModel _importe;
        private string _concepto;
        private string _cuentaOrigen;
        private string _numReferencia;
        private string _fecha;
        private string _hora;
        private string _mensaje;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public BizumAceptarPagoComerciosResumenViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // If InputParameter is null, every property is set to null instead of throwing.
                Titulo = InputParameter?.Titulo;
                Destinatario = InputParameter?.NombreOrdenante;
                Importe = InputParameter?.Importe;
                Concepto = InputParameter?.Concepto;
                CuentaOrigen = InputParameter?.CuentaIban;
                NumReferencia = InputParameter?.IdReferencia;
                Fecha = InputParameter?.Fecha;
                Hora = InputParameter?.Hora;
                Mensaje = InputParameter?.Mensaje;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Titulo
        {
            get { return _titulo; }
            set
            {
                SetProperty(ref _titulo, value);
            }
        }
        public string Destinatario
        {
            get { return _destinatario; }
            set
            {
                SetProperty(ref _destinatario, value);
            }
        }
        public AmountViewModel Importe
        {
            get { return _importe; }
            set
            {
                SetProperty(ref _importe, value);
            }
        }
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                SetProperty(ref _concepto, value);
            }
        }
        public string CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set
            {
                SetProperty(ref _cuentaOrigen, value);
            }
        }
        public string NumReferencia
        {
            get { return _numReferencia; }
            set
            {
                SetProperty(ref _numReferencia, value);
            }
        }
        public string Fecha
        {
            get { return _fecha; }
            set
            {
                SetProperty(ref _fecha, value);
            }
        }
        public string Hora
        {
            get { return _hora; }
            set
            {
                SetProperty(ref _hora, value);
            }
        }
        public string Mensaje
        {
            get { return _mensaje; }
            set
            {
                SetProperty(ref _mensaje, value);
            }
        }

        private IMvxAsyncCommand _irAInicioCommand;

        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                // Created once on first access. CanExecuteIrAInicioCommand returns true, so the
                // command is never disabled.
                return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), CanExecuteIrAInicioCommand));
            }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // Navigation errors go to HandleTalvotixError rather than escaping the command.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Unlike the signing screen, cancelling goes straight to the root view without asking the
        /// user. It returns whether that presentation change succeeded.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        /// <summary>
        /// Back navigation reuses IrAInicioCommand, so back, cancel and the home button all end at
        /// the root view, with the command's error handling applied.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }
    }
}
