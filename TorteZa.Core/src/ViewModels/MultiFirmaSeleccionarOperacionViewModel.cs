/*
 * Backs a choice between two mutually exclusive options, pending-signature operations or signed
 * operations, and returns the choice to the screen that opened it. The two boolean properties keep
 * each other exclusive in their setters and refresh ContinuarCommand. Its CanExecute allows
 * continuing only when the current choice differs from the one passed in. Continuing closes the
 * screen with a MultiFirmaSeleccionarOperacionItemViewModel result. Closing or back navigation
 * closes it with null, so the caller can tell a change from a cancel.
 */
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Result object returned to the opener; only EsOperacionPendienteFirma is set on it.
    /// </summary>
    public class MultiFirmaSeleccionarOperacionItemViewModel : ParcialBaseViewModel
    {
        private bool _esOperacionPendienteFirma;
        public bool EsOperacionPendienteFirma
        {
            get { return _esOperacionPendienteFirma; }
            set { SetProperty(ref _esOperacionPendienteFirma, value); }
        }
    }

    public class MultiFirmaSeleccionarOperacionViewModelArgs
    {
        /// <summary>
        /// The opener's current choice: Initialize preselects the matching option, and
        /// ContinuarCommand compares the selection against it.
        /// </summary>
        public bool EsOperacionPendienteFirma { get; set; }
    }
    public class MultiFirmaSeleccionarOperacionViewModel : BaseWizardViewModel<MultiFirmaSeleccionarOperacionViewModelArgs, MultiFirmaSeleccionarOperacionItemViewModel>
    {
        #region Propiedades
        private bool _operacionPendienteFirmaSeleccionado;
        public bool OperacionPendienteFirmaSeleccionado
        {
            get { return _operacionPendienteFirmaSeleccionado; }
            set
            {
                SetProperty(ref _operacionPendienteFirmaSeleccionado, value);
                // Setting true clears the other flag; that nested setter receives false, so it
                // does not call back here, and the recursion stops after one step.
                if (value)
                {
                    OperacionFirmadaSeleccionado = false;
                }
                // Raised on every set, including false, so the Continuar button follows both
                // flags.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarOperacionPendienteFirmaCommand;
        public IMvxCommand SeleccionarOperacionPendienteFirmaCommand =>
            _seleccionarOperacionPendienteFirmaCommand ?? (_seleccionarOperacionPendienteFirmaCommand = new MvxCommand(() =>
            {
                ExecuteSeleccionarOperacionPendienteFirmaCommand();
            }
            ));

        private void ExecuteSeleccionarOperacionPendienteFirmaCommand()
        {
            // Acts only when the option is not yet selected, so tapping the active option cannot
            // leave both flags false.
            if (!OperacionPendienteFirmaSeleccionado)
            {
                OperacionPendienteFirmaSeleccionado = !OperacionPendienteFirmaSeleccionado;
            }            
        }

        private bool _operacionFirmadaSeleccionado;

        public bool OperacionFirmadaSeleccionado
        {
            get { return _operacionFirmadaSeleccionado; }
            set
            {
                SetProperty(ref _operacionFirmadaSeleccionado, value);
                // Mirrors the pending-signature setter: true here clears
                // OperacionPendienteFirmaSeleccionado.
                if (value)
                {
                    OperacionPendienteFirmaSeleccionado = false;
                }
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxCommand _seleccionarOperacionFirmadaCommand;
        public IMvxCommand SeleccionarOperacionFirmadaCommand =>
            _seleccionarOperacionFirmadaCommand ?? (_seleccionarOperacionFirmadaCommand = new MvxCommand(() =>
            {
                ExecuteSeleccionarOperacionFirmadaCommand();
            }
            ));

        private void ExecuteSeleccionarOperacionFirmadaCommand()
        {
            if (!OperacionFirmadaSeleccionado)
            {
                OperacionFirmadaSeleccionado = !OperacionFirmadaSeleccionado;
            }
        }

        
        public override bool UsarAspaParaCancelar => false;
        #endregion

        #region Comandos
        // Este comando se ejecuta al pulsar en el botón Continuar generico que separara el flujo en dos tipos de firmas
        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(
                       async () =>
                       {
                           await ExecuteContinuarMensajesCommand();
                       },
                       CanExecuteContinuarMensajesCommand
                       ));

        private async Task ExecuteContinuarMensajesCommand()
        {
            try
            {
                // The result carries only the pending flag; when the two select commands drive the
                // flags, false here means the signed option was chosen.
                var Resultado = new MultiFirmaSeleccionarOperacionItemViewModel() { EsOperacionPendienteFirma = OperacionPendienteFirmaSeleccionado };
                await _navigationService.Close<MultiFirmaSeleccionarOperacionItemViewModel>(this, Resultado);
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

        private bool CanExecuteContinuarMensajesCommand()
        {
            // && binds before ||, so this reads as (input pending and pending not selected) or
            // (input signed and signed not selected). Example: the input is pending and the user
            // picks signed, so the first part is true and Continuar is enabled; picking pending
            // again disables it.
            return InputParameter.EsOperacionPendienteFirma && !OperacionPendienteFirmaSeleccionado || !InputParameter.EsOperacionPendienteFirma && !OperacionFirmadaSeleccionado;
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand =>
            _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(
               async () =>
               {
                   await ExecuteCerrarCommand();
               }
               ));

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // A null result separates cancelling from continuing, which always returns an
                // object.
                await _navigationService.Close<MultiFirmaSeleccionarOperacionItemViewModel>(this, null);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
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
                // Preselects the option that matches the input, which leaves ContinuarCommand
                // disabled until the user switches.
                if(InputParameter.EsOperacionPendienteFirma)
                {
                    OperacionPendienteFirmaSeleccionado = true;
                }
                else
                {
                    OperacionFirmadaSeleccionado = true;
                }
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

        public override async Task OnBackNavigation()
        {
            // Back navigation reuses CerrarCommand, so it also closes with a null result.
            await CerrarCommand.ExecuteAsync();
        }
        #endregion
    }
}
