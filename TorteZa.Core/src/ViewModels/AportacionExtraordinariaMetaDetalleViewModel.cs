/*
 * Shows the details of a contribution to a meta before it is signed. Initialize copies the account
 * alias and number, the meta name and the amount from InputParameter into bindable properties, and
 * stamps the current date. AportacionExtraordinariaCommand then forwards the same input objects,
 * together with that stamped date, as AportacionExtraordinariaMetaFirmaViewModelArgs to the
 * signing step. IsBusy covers the whole load and is dropped in finally, so it is cleared even when
 * a failure goes to HandleTalvotixError.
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
    public class AportacionExtraordinariaMetaDetalleViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaMetaDetalleViewModelArgs>
    {
        #region Propiedades

        /// <summary>
        /// False here, while the error, signing and summary steps of this flow all return true.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        private string _FechaOperacion;
        private AmountViewModel _Importe;
        private string _NombreCuenta;
        private string _Cuenta;
        private string _Meta;
        #endregion

        #region Constructores
        public AportacionExtraordinariaMetaDetalleViewModel()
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

                // Keeps IsBusy true for at least 500 ms before any property is filled.
                await Task.Delay(500);

                // The ?. only guards InputParameter; a null CuentaSeleccionada or Meta throws here
                // and goes to HandleTalvotixError.
                NombreCuenta = InputParameter?.CuentaSeleccionada.Alias;
                Cuenta = InputParameter?.CuentaSeleccionada.NumCuenta;
                Meta = InputParameter?.Meta.Nombre;
                Importe = InputParameter?.Importe;
                // Uses the local clock at load time, not at signing, and this string is what gets
                // sent on, so a screen opened before midnight and signed after it carries the
                // earlier day. In a custom format the '/' is replaced by the current culture's
                // date separator.
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy");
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

        public string Cuenta
        {
            get => _Cuenta;
            set => SetProperty(ref _Cuenta, value);
        }

        public string Meta
        {
            get => _Meta;
            set => SetProperty(ref _Meta, value);
        }

        #endregion

        #region Commands
        private IMvxAsyncCommand _aportacionExtraordinariaCommand;
        public IMvxAsyncCommand AportacionExtraordinariaCommand
        {
            // Created on first read and reused; its can-execute check always returns true, so the
            // command is never disabled.
            get => _aportacionExtraordinariaCommand ??= new MvxAsyncCommand(async () => await ExecuteAportacionExtraordinariaCommand(), () => CanExecuteAportacionExtraordinariaCommand());
        }

        private async Task ExecuteAportacionExtraordinariaCommand()
        {
            try
            {
                // CuentaSeleccionada, Importe and Meta pass on as the objects received by this
                // screen, not the bound properties, while FechaOperacion comes from Initialize; if
                // Initialize threw before its last line, null is sent.
                var viewModelArgs = new AportacionExtraordinariaMetaFirmaViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                    Importe = InputParameter?.Importe,
                    Meta = InputParameter?.Meta,
                    FechaOperacion = FechaOperacion,
                };

                await _navigationService.Navigate<AportacionExtraordinariaMetaFirmaViewModel, AportacionExtraordinariaMetaFirmaViewModelArgs>(viewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAportacionExtraordinariaCommand()
        {
            return true;
        }
        #endregion
    }
}
