/*
 * Fills the review screen for assigning income to a goal and moves on to the signing screen.
 * Initialize copies the account and amount from the input, takes the goal's name and the current
 * user's full name, and stamps the current local date and time. ConfirmarCommand is always enabled
 * and sends the same input plus the date and time shown here to AsignarIngresoMetaFirmaViewModel.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AsignarIngresoMetaDetalleViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Setters are internal, so only code in the same assembly can fill these args.
        /// </summary>
        public MetaItemViewModel MetaDestino { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
        public string CuentaMetaAsociada { get; internal set; }
    }

    public class AsignarIngresoMetaDetalleViewModel : BaseReturnableWizardViewModel<AsignarIngresoMetaDetalleViewModelArgs>
    {

        #region Propiedades
        private string _Titular;

        private string _cuentaOrigen;

        private string _metaDestino;

        private AmountViewModel _importe;

        private string _fechaOperacion;

        private string _horaOperacion;
        #endregion


        #region Botones

        private IMvxAsyncCommand _confirmarCommand;

        #endregion Botones

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                Titular = App.Usuario.NombreCompleto;
                CuentaOrigen = InputParameter?.CuentaMetaAsociada;
                // The null-conditional skips the whole chain when InputParameter is null. A null
                // MetaDestino still throws on Nombre, and the exception ends in
                // HandleTalvotixError.
                MetaDestino = InputParameter?.MetaDestino.Nombre;
                Importe = InputParameter?.Importe;
                // Local time is taken once, at initialization, as "dd/MM/yyyy" and a 24-hour
                // "HH:mm" string.
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy");
                HoraOperacion = DateTime.Now.ToString("HH:mm");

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

        #region Propiedades

        public string Titular
        {
            get => _Titular;
            set => SetProperty(ref _Titular, value);
        }

        public string CuentaOrigen
        {
            get => _cuentaOrigen;
            set => SetProperty(ref _cuentaOrigen, value);
        }

        public string MetaDestino
        {
            get => _metaDestino;
            set => SetProperty(ref _metaDestino, value);
        }
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        public string HoraOperacion
        {
            get => _horaOperacion;
            set => SetProperty(ref _horaOperacion, value);
        }

        #endregion

        #region Botones
        public IMvxAsyncCommand ConfirmarCommand
        {
            get
            {
                return _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteConfirmarCommand();
                },
                () =>
                {
                    return CanExecuteConfirmarCommand();
                }, false));
            }
        }
        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                // Passes this screen's stored date and time so the signing step shows the same
                // timestamp the user reviewed.
                AsignarIngresoMetaFirmaViewModelArgs args = new AsignarIngresoMetaFirmaViewModelArgs()
                {
                    CuentaMetaAsociada = InputParameter?.CuentaMetaAsociada,
                    MetaDestino = InputParameter?.MetaDestino,
                    Importe = InputParameter?.Importe,
                    FechaOperacion = this.FechaOperacion,
                    HoraOperacion = this.HoraOperacion
                };


                await _navigationService.Navigate<AsignarIngresoMetaFirmaViewModel, AsignarIngresoMetaFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteConfirmarCommand()
        {
            return true;
        }
        #endregion
    }
}
