/*
 * Shows the summary of a finished contribution to a meta. After a 500 ms wait under IsBusy,
 * Initialize copies the account alias, meta name, amount and operation date from InputParameter
 * into bindable properties. Its button, the cancel request and back navigation all go to the app
 * root through VolverAInicioCommand instead of returning through the flow.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Plugin.Messenger;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Same fields as the signing arguments, with the date already formatted as text.
    /// </summary>
    public class AportacionExtraordinariaMetaResumenViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel CuentaSeleccionada { get; set; }
        public AmountViewModel Importe { get; set; }
        public MetaItemViewModel Meta { get; set; }
        public string FechaOperacion { get; set; }
    }

    public class AportacionExtraordinariaMetaResumenViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaMetaResumenViewModelArgs>
    {
        #region Propiedades

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Fecha and FechaOperacion are both filled from the same FechaOperacion input, so they
        /// hold the same string.
        /// </summary>
        private string _Fecha;
        private string _FechaOperacion;
        private AmountViewModel _Importe;
        private string _NombreCuenta;
        private string _Meta;
        #endregion

        #region Constructores
        public AportacionExtraordinariaMetaResumenViewModel()
        {
        }
        #endregion

        #region Metodos
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await Task.Delay(500);

                // Only InputParameter is null-guarded. A null CuentaSeleccionada or Meta throws,
                // leaves the remaining properties unset and sends the error to
                // HandleTalvotixError.
                NombreCuenta = InputParameter?.CuentaSeleccionada.Alias;
                Meta = InputParameter?.Meta.Nombre;
                Importe = InputParameter?.Importe;
                Fecha = InputParameter?.FechaOperacion;
                FechaOperacion = InputParameter?.FechaOperacion;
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
        #endregion

        #region Binding
        public string Fecha
        {
            get => _Fecha;
            set => SetProperty(ref _Fecha, value);
        }

        #endregion

        #region Binding

        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        public AmountViewModel Importe
        {
            get => _Importe;
            set => SetProperty(ref _Importe, value);
        }

        public string NombreCuenta
        {
            get => _NombreCuenta;
            set => SetProperty(ref _NombreCuenta, value);
        }

        public string Meta
        {
            get => _Meta;
            set => SetProperty(ref _Meta, value);
        }

        #endregion

        #region Commands

        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            // Created on first read and reused; its can-execute check always returns true.
            get => _volverAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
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

        /// <summary>
        /// Cancel goes to root and returns true once that has been awaited.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back also goes to root, so this override does not lead back into earlier screens of the
        /// flow.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }

        #endregion
    }
}
