/*
 * Shows a warning built from an amount and an IBAN that are passed in, then closes with a
 * yes-or-no result. ContinuarCommand closes with BoolViewModelResult true and RectificarCommand
 * closes with false, so the screen that opened it decides what happens next. Initialize formats
 * the message after a short delay while IsBusy is set. Failures in initialization or in either
 * command go to HandleTalvotixError instead of propagating.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Inputs read by Initialize; both default to null and are formatted into Mensaje.
    /// </summary>
    public class TransferenciaDuplicidadViewModelArgs : BaseViewModelArgs
    {
        public AmountViewModel Importe { get; set; } = null;
        public string Iban { get; set; } = null;
    }

    public class TransferenciaDuplicidadViewModel : BaseReturnableWizardViewModel<TransferenciaDuplicidadViewModelArgs, BoolViewModelResult>
    {
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        private string _Mensaje;
        public string Mensaje
        {
            get { return _Mensaje; }
            set { SetProperty(ref _Mensaje, value); }
        }

        #region Initialize

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // The 300 ms wait runs while IsBusy is true, so the busy state shows for at least
                // that long before the message appears.
                await Task.Delay(300);
                // Importe enters the template through its string form, and the IBAN through
                // StringToShortOfuscadoCuentaConverter.OfuscarNumero.
                Mensaje = string.Format(GetLocalizedText("Mensaje"), InputParameter.Importe, StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter.Iban));

            }
            catch (Exception e)
            {
                await HandleTalvotixError(
                    e,
                    true,
                    "Client Operation",
                    "",
                    -1,
                    "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }


        }

        #endregion

        #region CONTINUAR

        private IMvxAsyncCommand _ContinuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Both commands are built once on first access and disallow concurrent execution,
                // so CanExecute turns false while a close is running.
                _ContinuarCommand = _ContinuarCommand ?? new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteContinuarCommand();
                    },
                    () => { return CanExecuteContinuarCommand(); },
                    false
                );
                return _ContinuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Closing with true hands the result back to the caller that is awaiting this
                // screen.
                await _navigationService.Close(this, new BoolViewModelResult(true));

            }
            catch (Exception e)
            {
                await HandleTalvotixError(
                e,
                false,
                "Client Operation",
                "",
                -1,
                "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
        #endregion
        #region RECTIFICAR

        private IMvxAsyncCommand _RectificarCommand;
        public IMvxAsyncCommand RectificarCommand
        {
            get
            {
                _RectificarCommand = _RectificarCommand ?? new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteRectificarCommand();
                    },
                    () => { return CanExecuteRectificarCommand(); },
                    false
                );
                return _RectificarCommand;
            }
        }

        private async Task ExecuteRectificarCommand()
        {
            try
            {
                // Same close path as continuing, but with false as the result.
                await _navigationService.Close(this, new BoolViewModelResult(false));

            }
            catch (Exception e)
            {
                await HandleTalvotixError(
                e,
                false,
                "Client Operation",
                "",
                -1,
                "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteRectificarCommand()
        {
            return true;
        }
        #endregion
    }
}
