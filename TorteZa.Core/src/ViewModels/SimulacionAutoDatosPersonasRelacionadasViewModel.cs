/*
 * Collects three yes/no answers for an auto insurance simulation wizard step: whether the holder
 * owns the vehicle, whether they are the main driver, and whether there is a second driver.
 * Initialize preloads the answers from the incoming DatosSeguroAuto. The three Seleccionar
 * commands overwrite them from the view. Each property setter makes ContinuarCommand re-query its
 * CanExecute, so it is enabled only when all three answers are non-null. ContinuarCommand writes
 * the answers back into DatosSeguroAuto and navigates to the owner-data step with that object
 * wrapped in SimulacionAutoDatosPropietarioViewModelArgs.
 */
using JaltatixCanales = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Messages;
using MvvmCross;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using TorteZa.Core.Models;
namespace TorteZa.Core.ViewModels
{
    public class SimulacionAutoDatosPersonasRelacionadasViewModel : BaseReturnableWizardViewModel<SimulacionAutoDatosPersonasRelacionadasViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy covers the preload, and the finally block clears it whether
                // PrecargarDatos succeeds or throws.
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Runs synchronously after base.Initialize, so InputParameter is read only once
                // the base class has finished initializing.
                PrecargarDatos();
            }
            catch (Exception ex)
            {
                // Manejar errores de inicialización
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        public void PrecargarDatos()
        {
            // The null-conditional chain leaves an answer null when InputParameter or
            // DatosSeguroAuto is missing. In that case no option is preselected and
            // ContinuarCommand stays disabled until the user picks one.
            EsPropietarioTomador = InputParameter?.DatosSeguroAuto?.EsPropietario;
            EsConductorPrincipal = InputParameter?.DatosSeguroAuto?.EsConductorPrincipal;
            TieneSegundoConductor = InputParameter?.DatosSeguroAuto?.TieneSegundoConductor;
        }
        private bool? _esPropietarioTomador;
        /// <summary>
        /// Property(null) EsPropietarioTomador of type bool?
        /// </summary>		
        public bool? EsPropietarioTomador
        {
            get => _esPropietarioTomador;
            set
            {
                // SetProperty raises the change notification for the bound Si/No selector.
                SetProperty(ref _esPropietarioTomador, value);
                // The ContinuarCommand getter creates the command lazily, so this call works even
                // when it runs from PrecargarDatos before any view has bound the command.
                ContinuarCommand.RaiseCanExecuteChanged();  // Re-evaluar el comando
            }
        }
        private IMvxCommand<bool> _seleccionarEsPropietarioTomadorCommand;
        /// <summary>
        /// Property(null) SeleccionarEsPropietarioTomadorCommand of type IMvxCommand<bool>
        /// </summary>
        public IMvxCommand<bool> SeleccionarEsPropietarioTomadorCommand
        {
            get
            {
                // Created on first access and cached, so every binding receives the same instance.
                // The bool parameter is the option the view sends when the user taps yes or no.
                _seleccionarEsPropietarioTomadorCommand = _seleccionarEsPropietarioTomadorCommand ?? new MvxCommand<bool>((opcion) =>
                { ExecuteSeleccionarEsPropietarioTomadorCommand(opcion); });

                return _seleccionarEsPropietarioTomadorCommand;
            }
        }

        private void ExecuteSeleccionarEsPropietarioTomadorCommand(bool opcion)
        {
            // Goes through the property setter rather than the field, so the change notification
            // and the ContinuarCommand re-evaluation both happen.
            EsPropietarioTomador = opcion;
        }

        private bool? _esConductorPrincipal;
        /// <summary>
        /// Property(null) EsConductorPrincipal of type bool?
        /// </summary>		
        public bool? EsConductorPrincipal
        {
            get => _esConductorPrincipal;
            set
            {
                SetProperty(ref _esConductorPrincipal, value);
                ContinuarCommand.RaiseCanExecuteChanged();  // Re-evaluar el comando
            }
        }
        private IMvxCommand<bool> _seleccionarEsConductorPrincipalCommand;
        /// <summary>
        /// Property(null) SeleccionarEsConductorPrincipalCommand of type IMvxCommand<bool>
        /// </summary>
        public IMvxCommand<bool> SeleccionarEsConductorPrincipalCommand
        {
            get
            {
                _seleccionarEsConductorPrincipalCommand = _seleccionarEsConductorPrincipalCommand ?? new MvxCommand<bool>((opcion) =>
                { ExecuteSeleccionarEsConductorPrincipalCommand(opcion); });

                return _seleccionarEsConductorPrincipalCommand;
            }
        }

        private void ExecuteSeleccionarEsConductorPrincipalCommand(bool opcion)
        {
            EsConductorPrincipal = opcion;
        }

        private bool? _tieneSegundoConductor;
        /// <summary>
        /// Property(null) TieneSegundoConductor of type bool?
        /// </summary>		
        public bool? TieneSegundoConductor
        {
            get => _tieneSegundoConductor;
            set
            {
                SetProperty(ref _tieneSegundoConductor, value);
                ContinuarCommand.RaiseCanExecuteChanged();  // Re-evaluar el comando
            }
        }
        private IMvxCommand<bool> _seleccionarTieneSegundoConductorCommand;
        /// <summary>
        /// Property(null) SeleccionarTieneSegundoConductorCommand of type IMvxCommand<bool>
        /// </summary>
        public IMvxCommand<bool> SeleccionarTieneSegundoConductorCommand
        {
            get
            {
                _seleccionarTieneSegundoConductorCommand = _seleccionarTieneSegundoConductorCommand ?? new MvxCommand<bool>((opcion) =>
                { ExecuteSeleccionarTieneSegundoConductorCommand(opcion); });

                return _seleccionarTieneSegundoConductorCommand;
            }
        }

        private void ExecuteSeleccionarTieneSegundoConductorCommand(bool opcion)
        {
            TieneSegundoConductor = opcion;
        }
        private IMvxAsyncCommand _continuarCommand;
        /// <summary>
        /// Property(null) ContinuarCommand of type IMvxAsyncCommand
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteContinuarCommand();
                }, () => CanExecuteContinuarCommand());

                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Uses IsBusyDocumento, not IsBusy, for the navigation step. The finally block
                // resets it even when navigation fails.
                IsBusyDocumento = true;

                // Value is read without a null check because CanExecuteContinuarCommand requires
                // all three answers to have values. If the command ran anyway with a null answer,
                // the resulting InvalidOperationException would be passed to HandleTalvotixError.
                InputParameter.DatosSeguroAuto.EsPropietario = EsPropietarioTomador.Value;
                InputParameter.DatosSeguroAuto.EsConductorPrincipal = EsConductorPrincipal.Value;
                InputParameter.DatosSeguroAuto.TieneSegundoConductor = TieneSegundoConductor.Value;
                // The next step receives the DatosSeguroAuto object that was just updated, so the
                // answers travel forward together with the rest of the simulation data.
                SimulacionAutoDatosPropietarioViewModelArgs datosPropietario = new SimulacionAutoDatosPropietarioViewModelArgs()
                {
                    DatosSeguroAuto = InputParameter?.DatosSeguroAuto
                };

                // Navigation is awaited inside the try block, so navigation errors reach
                // HandleTalvotixError and the busy flag stays set until navigation completes.
                await _navigationService.Navigate<SimulacionAutoDatosPropietarioViewModel, SimulacionAutoDatosPropietarioViewModelArgs>(datosPropietario);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }

        }

        private bool CanExecuteContinuarCommand()
        {
            // All three answers are required, but a false answer counts as given. For example,
            // true, false, false enables the command, while true, false, null keeps it disabled.
            return EsPropietarioTomador.HasValue
                && EsConductorPrincipal.HasValue
                && TieneSegundoConductor.HasValue;
            }
    }

    /// <summary>
    /// Class(null) SimulacionAutoDatosPropietarioViewModelArgs
    /// </summary>
    public class SimulacionAutoDatosPropietarioViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Property(null) DatosSeguroAuto of type DatosSeguroAutoItemViewModel
        /// </summary>		
        public DatosSeguroAutoItemViewModel DatosSeguroAuto
        {
            // Filled in only by ExecuteContinuarCommand in this view model, which passes the same
            // DatosSeguroAuto reference it has just updated.
            get; set;
        }
    }
}
