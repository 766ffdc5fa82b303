/*
 * Shows the final summary of a receipt return: Initialize copies the receipt's amount, date,
 * issuer, account, number, holder and reference from the incoming arguments into bindable
 * properties, and stamps today's date as the operation date. The step is flagged as a
 * non-returnable wizard checkpoint. Cancel and back both run the same command, which resets the
 * presentation to the root view, so leaving this screen by either route lands on the root view.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class DevolucionRecibosResumenViewModel : BaseReturnableWizardViewModel<DevolucionRecibosResumenViewModelArgs>
    {
        #region Private members
        string _FechaOperacion;
        private AmountViewModel _importe;
        private string _emisorRecibo;
        private string _Fecha;
        private string _CuentaAsociada;
        private string _NumeroRecibo;
        private string _Titular;
        private string _Referencia;
        #endregion

        #region Commands
        private IMvxAsyncCommand _volverAInicioCommand;
        #endregion

        public DevolucionRecibosResumenViewModel()
        {

        }

        #region Overrides
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            // MANDATORY!!!!
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Formats the current date with the current culture's abbreviated month, strips
                // periods and upper-cases it, so a month abbreviation written with a trailing
                // period shows in capitals without it.
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();

                // Only this line tolerates a missing input; if ReciboInfo is null the next lines
                // throw and the catch hands the error to HandleTalvotixError.
                var reciboInfo = InputParameter?.ReciboInfo;
                Importe = reciboInfo?.Importe;
                Fecha = reciboInfo.FechaStr;
                EmisorRecibo = reciboInfo.Emisor;
                CuentaAsociada = reciboInfo.NumeroCuenta;
                NumeroRecibo = reciboInfo.NumeroRecibo;
                Titular = reciboInfo.Titular;
                Referencia = reciboInfo.ReferenciaRecibo;

            }
            catch (Exception ex)
            {
                // Loading errors pass the true flag, unlike the command handlers below, which call
                // the single-argument overload.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion


        #region Commands
        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }

        /// <summary>
        /// Private setter: only Initialize assigns the amount, so bound views cannot change it.
        /// </summary>
        public AmountViewModel Importe { get => _importe; private set => SetProperty(ref _importe, value); }
        public string EmisorRecibo { get => _emisorRecibo; set => SetProperty(ref _emisorRecibo, value); }
        public string Fecha { get => _Fecha; set => SetProperty(ref _Fecha, value); }
        public string CuentaAsociada { get => _CuentaAsociada; set => SetProperty(ref _CuentaAsociada, value); }
        public string NumeroRecibo { get => _NumeroRecibo; set => SetProperty(ref _NumeroRecibo, value); }
        public string Titular { get => _Titular; set => SetProperty(ref _Titular, value); }
        public string Referencia { get => _Referencia; set => SetProperty(ref _Referencia, value); }

        /// <summary>
        /// Created lazily on first access and cached, so the cancel and back overrides reuse the
        /// same command instance.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
                                async () => { await ExecuteVolverAInicioCommand(); },
                                () => { return CanExecuteVolverAInicioCommand(); },
                                false));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // RootViewPresentationHint is handled by the app's presenter; any failure is
                // reported through HandleTalvotixError instead of propagating to the caller.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        #endregion

        #region Navegacion

        /// <summary>
        /// Reports the cancel as handled after sending the user back to the root view, without
        /// asking for confirmation.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }

        #endregion

    }
}
