/*
 * Shows a read-only summary of a transfer. Initialize copies the source and destination accounts,
 * beneficiary, amount, concept and operation date from the incoming DatosOperacionTransferencia
 * into bindable properties, each set through SetProperty so the view is notified. Nothing is
 * loaded when the argument or its transfer data is null, so every field stays empty.
 * VolverAInicioCommand is the only action: it asks the navigation service to change presentation
 * with a RootViewPresentationHint.
 */
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AnularTransferenciaResumenViewModelArgs
    {
        public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
        public string TransactionID { get; set; }
        public bool DesdeDetalleTransferencia { get; set; }
        public string ProcessOrigin { get; set; }
    }

    public class AnularTransferenciaResumenViewModel : BaseReturnableWizardViewModel<AnularTransferenciaResumenViewModelArgs>
    {

        private string _cuentaOrigen;
        private string _beneficiario;
        private string _cuentaDestino;
        private AmountViewModel _importe;
        private string _concepto;
        private string _fechaOperacion;



        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar
        {
            get
            {
                return true;
            }
        }

        public AnularTransferenciaResumenViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                if (InputParameter != null && InputParameter.DatosOperacionTransferencia != null)
                {
                    CuentaOrigen = InputParameter?.DatosOperacionTransferencia?.CuentaCargo;
                    Beneficiario = InputParameter?.DatosOperacionTransferencia?.Beneficiario;
                    CuentaDestino = InputParameter?.DatosOperacionTransferencia?.CuentaAbono;
                    // Importe is read with a plain dot after the null-conditional chain, so a null
                    // Importe throws NullReferenceException, which the catch hands to
                    // HandleTalvotixError.
                    Importe = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosOperacionTransferencia?.Importe.AmountValue), InputParameter?.DatosOperacionTransferencia?.Importe.Currency);
                    Concepto = string.Format(GetLocalizedText("Concepto"), InputParameter?.DatosOperacionTransferencia?.Concepto);
                    // The "MMM" part follows the current culture, and Replace strips a trailing
                    // period where that culture writes abbreviated months with one, so "abr."
                    // becomes "abr" and the text reads like "dd/abr/yyyy".
                    FechaOperacion = InputParameter?.DatosOperacionTransferencia?.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", "");
                }
            }
            catch (Exception e)
            {
                // Errors in Initialize go through HandleTalvotixError with the flag set, while the
                // command handlers below call it without the flag.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                // Runs after both success and a handled error, so the busy indicator is cleared
                // even when Initialize fails.
                IsBusy = false;
            }
        }

        public string CuentaOrigen
        {
            get => _cuentaOrigen;
            set => SetProperty(ref _cuentaOrigen, value);
        }

        public string Beneficiario
        {
            get => _beneficiario;
            set => SetProperty(ref _beneficiario, value);
        }

        public string CuentaDestino
        {
            get => _cuentaDestino;
            set => SetProperty(ref _cuentaDestino, value);
        }

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
        }

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        private IMvxAsyncCommand _VolverAInicioCommand;

        /// <summary>
        /// Created on first read and cached in the backing field, so bindings always get the same
        /// command instance.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), CanExecuteVolverAInicioCommand));

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Always true, so the command is never disabled.
        /// </summary>
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
    }
}
