/*
 * Shows the final summary of an extraordinary contribution to an employment pension plan.
 * Initialize copies the plan account and plan names from
 * InputParameter.DatosAportacionExtraordinaria and keeps the amount as an AmountViewModel. It
 * builds a single charge-account label from the alias and the converted account number, and stamps
 * today's date twice. Its only action, VolverAInicioCommand, resets navigation to the root view.
 * Cancel and back both run that command.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries only the contribution data. It has no operation id, so this screen neither starts
    /// nor finalizes anything.
    /// </summary>
    public class AportacionExtraordinariaPlanPensionesEmpleoResumenViewModelArgs : BaseViewModelArgs
    {
        public AportacionExtraordinariaPlanPensionesEmpleoItemViewModel DatosAportacionExtraordinaria { get; set; }

        public AportacionExtraordinariaPlanPensionesEmpleoResumenViewModelArgs() : base() { }
    }

    public class AportacionExtraordinariaPlanPensionesEmpleoResumenViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPlanPensionesEmpleoResumenViewModelArgs>
    {
        private String _NombreCuentaPlanPensionesEmpleo;
        private String _NombrePlanPensionEmpleo;
        private String _CuentaCargo;
        /// <summary>
        /// Holds the AmountViewModel from the contribution data itself, not formatted text as on
        /// the Detalle screen.
        /// </summary>
        private AmountViewModel _Importe;
        private String _Fecha;
        private String _FechaOperacion;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public AportacionExtraordinariaPlanPensionesEmpleoResumenViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Importe = InputParameter?.DatosAportacionExtraordinaria?.Importe;
                NombreCuentaPlanPensionesEmpleo = InputParameter?.DatosAportacionExtraordinaria?.CuentasPlanPensionesEmpleoSeleccionada?.Nombre;
                NombrePlanPensionEmpleo = InputParameter?.DatosAportacionExtraordinaria?.PlanPensionesEmpleoSeleccionado?.Nombre;
                // Joins the alias and the converted account number with " - ". A null alias
                // becomes empty text, so the label then starts with " - ".
                CuentaCargo = $"{InputParameter?.DatosAportacionExtraordinaria?.CuentaSeleccionada?.Alias} - {StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosAportacionExtraordinaria?.CuentaSeleccionada?.NumCuenta)}";
                // Fecha and FechaOperacion are two separate reads of the local clock, each
                // formatted as day/month/four-digit year.
                Fecha = DateTime.Now.ToString("dd/MM/yyyy");
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy");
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
        public String NombrePlanPensionEmpleo { get => _NombrePlanPensionEmpleo; set => SetProperty(ref _NombrePlanPensionEmpleo, value); }
        public String CuentaCargo { get => _CuentaCargo; set => SetProperty(ref _CuentaCargo, value); }
        public AmountViewModel Importe { get => _Importe; set => SetProperty(ref _Importe, value); }
        public String Fecha { get => _Fecha; set => SetProperty(ref _Fecha, value); }
        public String FechaOperacion { get => _FechaOperacion; set => SetProperty(ref _FechaOperacion, value); }

        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                _volverAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(),
                () => CanExecuteVolverAInicioCommand());
                return _volverAInicioCommand;
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // RootViewPresentationHint(false) changes presentation to the root view, so the
                // whole wizard stack is left.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// The close button follows the same path as VolverAInicioCommand and reports true once
        /// that navigation has run.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation also goes to the root view instead of returning to the signing step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
