/*
 * Second step of the health-assistance flow: the user chooses how to search, by proximity, town,
 * specialist or postal code. Initialize reads the emergency flag and cuadro name from the shared
 * ICuadroMedicoManager, which the previous screen updates through SeleccionarCuadro, to pick the
 * image and title. Each of the four commands forwards InputParameter.EsUrgencias and Flat
 * unchanged into the args of its own search screen. GenerarDataLayer reports step 2 and tags it as
 * emergencies or medical centres from the input argument.
 */
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class CuadroMedicoSeleccionarTipoBusquedaViewModel : BaseReturnableWizardViewModel<CuadroMedicoSeleccionarTipoBusquedaViewModelArgs>
    {
        private readonly ICuadroMedicoManager _cuadroMedicoManager;

        protected override bool IsNonReturnableCheckpoint => false;

        public CuadroMedicoSeleccionarTipoBusquedaViewModel(ICuadroMedicoManager cuadroMedicoManager)
        {
            _cuadroMedicoManager = cuadroMedicoManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                // The display flag comes from the manager, while the commands and analytics read
                // InputParameter.EsUrgencias; the previous screen passes the same boolean to both
                // SeleccionarCuadro and these args.
                EsUrgencias = _cuadroMedicoManager.EsUrgencias;
                if (EsUrgencias)
                {
                    RutaImagen = await ObtenerImagen("cuadromedicourgencias");
                }
                else
                {
                    RutaImagen = await ObtenerImagen("cuadromedicocentros");
                }

                // Emergencies get the fixed localized "Urgencias" title; otherwise the title is
                // whatever name the manager currently holds.
                Title = EsUrgencias ? GetLocalizedText("Urgencias") : _cuadroMedicoManager.Nombre;
            }
            catch (Exception ex)
            {
                // Passes true, unlike the command handlers below which pass false; the busy flag
                // is still cleared in finally.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        /// <summary>
        /// Bound for display only; the navigation commands do not read this property.
        /// </summary>
        private bool _esUrgencias;
        public bool EsUrgencias
        {
            get => _esUrgencias;
            set => SetProperty(ref _esUrgencias, value);
        }

        private IMvxAsyncCommand _porProximidadCommand;
        /// <summary>
        /// The command is built lazily on first access and cached in the field, so later reads
        /// return the same instance.
        /// </summary>
        public IMvxAsyncCommand PorProximidadCommand => _porProximidadCommand ?? (_porProximidadCommand = new MvxAsyncCommand(async () => { await ExecutePorProximidadCommand(); }, () => CanExecutePorProximidadCommand()));
        private async Task ExecutePorProximidadCommand()
        {
            try
            {
                // InputParameter.EsUrgencias is read without a null check while Flat uses ?., so a
                // null argument throws here and is handled by HandleTalvotixError without
                // navigating.
                var argumentos = new CuadroMedicoPorProximidadViewModelArgs { EsUrgencias = InputParameter.EsUrgencias, Flat = InputParameter?.Flat};
                await _navigationService.Navigate<CuadroMedicoPorProximidadViewModel, CuadroMedicoPorProximidadViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// All four CanExecute methods return true, so every search option is always enabled.
        /// </summary>
        private bool CanExecutePorProximidadCommand() => true;

        private IMvxAsyncCommand _porLocalidadCommand;
        public IMvxAsyncCommand PorLocalidadCommand => _porLocalidadCommand ?? (_porLocalidadCommand = new MvxAsyncCommand(async () => { await ExecutePorLocalidadCommand(); }, () => CanExecutePorLocalidadCommand()));
        private async Task ExecutePorLocalidadCommand()
        {
            try
            {
                // Same argument shape as the proximity search; only the target screen differs.
                var argumentos = new CuadroMedicoPorLocalidadViewModelArgs { EsUrgencias = InputParameter.EsUrgencias, Flat = InputParameter?.Flat };
                await _navigationService.Navigate<CuadroMedicoPorLocalidadViewModel, CuadroMedicoPorLocalidadViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecutePorLocalidadCommand() => true;

        private IMvxAsyncCommand _porEspecialistaCommand;
        public IMvxAsyncCommand PorEspecialistaCommand => _porEspecialistaCommand ?? (_porEspecialistaCommand = new MvxAsyncCommand(async () => { await ExecutePorEspecialistaCommand(); }, () => CanExecutePorEspecialistaCommand()));
        private async Task ExecutePorEspecialistaCommand()
        {
            try
            {
                // The specialist search receives the same flag and Flat as the other three
                // options.
                var argumentos = new CuadroMedicoPorEspecialistaViewModelArgs { EsUrgencias = InputParameter.EsUrgencias, Flat = InputParameter?.Flat };
                await _navigationService.Navigate<CuadroMedicoPorEspecialistaViewModel, CuadroMedicoPorEspecialistaViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecutePorEspecialistaCommand() => true;

        private IMvxAsyncCommand _porCodigoPostalCommand;
        public IMvxAsyncCommand PorCodigoPostalCommand => _porCodigoPostalCommand ?? (_porCodigoPostalCommand = new MvxAsyncCommand(async () => { await ExecutePorCodigoPostalCommand(); }, () => CanExecutePorCodigoPostalCommand()));
        private async Task ExecutePorCodigoPostalCommand()
        {
            try
            {
                // Postal-code search, again with the flag taken from InputParameter rather than
                // from the manager.
                var argumentos = new CuadroMedicoPorCodigoPostalViewModelArgs { EsUrgencias = InputParameter.EsUrgencias, Flat = InputParameter?.Flat };
                await _navigationService.Navigate<CuadroMedicoPorCodigoPostalViewModel, CuadroMedicoPorCodigoPostalViewModelArgs>(argumentos);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecutePorCodigoPostalCommand() => true;

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Both branches build the same step-2 'en curso' record; only the fourth subsection
            // and the process term differ, 'urgencias' versus 'medicos y centros'.
            if(InputParameter.EsUrgencias)
                {
                return new DataLayerBuilder()
                .WithSubsections("seguros", "asistencia sanitaria", "2 tipo de busqueda", "urgencias")
                .WithProductType("seguros")
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessName("asistencia sanitaria")
                .WithProcessTerm("urgencias")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
            }
            else
            {
                return new DataLayerBuilder()
                .WithSubsections("seguros", "asistencia sanitaria", "2 tipo de busqueda", "medicos y centros")
                .WithProductType("seguros")
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessName("asistencia sanitaria")
                .WithProcessTerm("medicos y centros")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
            }
            }
    }
    
    /// <summary>
    /// Carries the emergency flag chosen on the previous screen; Flat is inherited from
    /// BaseViewModelArgs.
    /// </summary>
    public class CuadroMedicoSeleccionarTipoBusquedaViewModelArgs : BaseViewModelArgs
    {
        public bool EsUrgencias { get; set; }
    }
}
