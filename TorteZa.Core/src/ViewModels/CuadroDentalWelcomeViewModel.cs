/*
 * Checks the customer's insurance list before opening the dental section, then routes the user to
 * one of four search screens. Initialize resets the shared dental manager and fetches the
 * customer's risk insurances from the insurance manager. Only when a dental one is present does it
 * load the header image and have the dental manager fetch its clinic data. Each of the four
 * commands builds its own argument object, copies this screen's Flat value into it and navigates
 * to the matching search view model. Failures in the commands go to HandleTalvotixError with
 * false, while Initialize passes true. GenerarDataLayer builds this first step's analytics payload
 * from the same Flat value.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Threading.Tasks;
using System.Timers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries nothing beyond the base arguments.
    /// </summary>
    public class CuadroDentalWelcomeViewModelArgs : BaseViewModelArgs
    {
    }
    /// <summary>
    /// Entry screen of the dental section. It checks that the customer has dental cover, then
    /// offers four search modes.
    /// </summary>
    public class CuadroDentalWelcomeViewModel : BaseReturnableWizardViewModel<CuadroDentalWelcomeViewModelArgs>
    {
        #region Managers
        /// <summary>
        /// Both managers are resolved once from the MvvmCross IoC container in the constructor and
        /// kept for the screen's lifetime.
        /// </summary>
        private readonly ISegurosManager _segurosManager;
        private readonly ICuadroDentalManager _cuadroDentalManager;
        #endregion
        #region Campos Privados
        /// <summary>
        /// Backing field for RutaImagen, which holds image bytes rather than a path.
        /// </summary>
        private byte[] _rutaImagen;
        /// <summary>
        /// The four command fields stay null until their property is first read.
        /// </summary>
        private IMvxAsyncCommand _porProximidadCommand;
        private IMvxAsyncCommand _porLocalidadCommand;
        private IMvxAsyncCommand _porEspecialistaCommand;
        private IMvxAsyncCommand _porCodigoPostalCommand;
        #endregion

        #region Propiedades Protected

        protected override bool IsNonReturnableCheckpoint => false;
        #endregion
        public CuadroDentalWelcomeViewModel() : base()
        {
            _segurosManager = MvvmCross.Mvx.IoCProvider.Resolve<ISegurosManager>();
            _cuadroDentalManager = MvvmCross.Mvx.IoCProvider.Resolve<ICuadroDentalManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            // Declared before the try because the finally block works out IsBusy from it after
            // success, early return or failure.
            bool haySeguroDental = false;
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // The manager is reset before anything is loaded, so each entry starts clean.
                _cuadroDentalManager.Reset();

                // A null result would make Any throw ArgumentNullException. That lands in the
                // catch with haySeguroDental still false, so IsBusy ends up true.
                var segurosRiesgoCyvelin = await _segurosManager.GetSegurosRiesgoCyvelin();
                // At least one insurance of type Dental is required. An empty list counts as no
                // cover.
                haySeguroDental = segurosRiesgoCyvelin.Any(s => s.TipoSeguro == Models.TipoSeguro.Dental);
                if (!haySeguroDental)
                {
                    // The alert is awaited before closing, so the message is seen first. The
                    // return skips the image and clinic loading.
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("NoHaySegurosActivos"), Title, GetLocalizedSharedText("Aceptar"));
                    await _navigationService.Close(this);
                    return;
                }

                // The fixed key selects the image. The bytes go through RutaImagen's SetProperty
                // so the bound view is notified.
                RutaImagen = await ObtenerImagen("cuadromedicoasistenciadental");
                
                // The returned value is not kept here. The call is awaited so that any failure
                // reaches the catch below, and IsBusy is cleared only after it completes.
                await _cuadroDentalManager.ObtenerCuadros();
            }
            catch (Exception e)
            {
                // Initialize passes true, while every command handler below passes false for its
                // own failures.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                // IsBusy stays true when there is no cover, because the screen is closing. It also
                // stays true when the insurance lookup throws before the flag is set. When a later
                // step fails, it is cleared.
                IsBusy = !haySeguroDental;
            }
        }

        #region Propiedades
        /// <summary>
        /// Stays null when the screen closes for lack of cover or when the lookup or the image load
        /// throws first.
        /// </summary>
        public byte[] RutaImagen { get => _rutaImagen; set => SetProperty(ref _rutaImagen, value); }
        /// <summary>
        /// The ??= creates the command on first access and then returns that same instance, so the
        /// view always binds to one object.
        /// </summary>
        public IMvxAsyncCommand PorProximidadCommand =>
            _porProximidadCommand ??= new MvxAsyncCommand
            (
                (async () =>
                {
                    await ExecutePorProximidadCommand();
                }),
                (() =>
                {
                    return CanExecutePorProximidadCommand();
                })
            );

        /// <summary>
        /// Flat is forwarded unchanged and is null when this screen got no input.
        /// </summary>
        private async Task ExecutePorProximidadCommand()
        {
            try
            {
                CuadroDentalPorProximidadViewModelArgs modal = new()
                {
                    Flat = InputParameter?.Flat
                };
                // Awaiting the navigation lets an exception thrown while navigating reach the
                // catch below instead of going unobserved.
                await _navigationService.Navigate<CuadroDentalPorProximidadViewModel, CuadroDentalPorProximidadViewModelArgs>(modal);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// All four search modes are always enabled. The same applies to the three checks below.
        /// </summary>
        private bool CanExecutePorProximidadCommand()
        {
            return true;
        }
        /// <summary>
        /// Same pattern as PorProximidadCommand, but it opens the locality search screen with its
        /// own argument type.
        /// </summary>
        public IMvxAsyncCommand PorLocalidadCommand =>
            _porLocalidadCommand ??= new MvxAsyncCommand
            (
                (async () =>
                {
                    await ExecutePorLocalidadCommand();
                }),
                (() =>
                {
                    return CanExecutePorLocalidadCommand();
                })
            );

        private async Task ExecutePorLocalidadCommand()
        {
            try
            {
                CuadroDentalPorLocalidadViewModelArgs modal = new()
                {
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<CuadroDentalPorLocalidadViewModel, CuadroDentalPorLocalidadViewModelArgs>(modal);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecutePorLocalidadCommand()
        {
            return true;
        }
        /// <summary>
        /// Same pattern again, opening the specialist search screen.
        /// </summary>
        public IMvxAsyncCommand PorEspecialistaCommand =>
            _porEspecialistaCommand ??= new MvxAsyncCommand
            (
                (async () =>
                {
                    await ExecutePorEspecialistaCommand();
                }),
                (() =>
                {
                    return CanExecutePorEspecialistaCommand();
                })
            );

        private async Task ExecutePorEspecialistaCommand()
        {
            try
            {
                CuadroDentalPorEspecialistaViewModelArgs modal = new()
                {
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<CuadroDentalPorEspecialistaViewModel, CuadroDentalPorEspecialistaViewModelArgs>(modal);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecutePorEspecialistaCommand()
        {
            return true;
        }
        /// <summary>
        /// Same pattern again, opening the postal code search screen.
        /// </summary>
        public IMvxAsyncCommand PorCodigoPostalCommand =>
            _porCodigoPostalCommand ??= new MvxAsyncCommand
            (
                (async () =>
                {
                    await ExecutePorCodigoPostalCommand();
                }),
                (() =>
                {
                    return CanExecutePorCodigoPostalCommand();
                })
            );

        private async Task ExecutePorCodigoPostalCommand()
        {
            try
            {
                CuadroDentalPorCodigoPostalViewModelArgs modal = new()
                {
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<CuadroDentalPorCodigoPostalViewModel, CuadroDentalPorCodigoPostalViewModelArgs>(modal);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecutePorCodigoPostalCommand()
        {
            return true;
        }
        #endregion
        #region Adobe

        /// <summary>
        /// Step 1 reports "iniciado". The proximity screen follows as step 2 "en curso".
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            // With no input, Flat is null, so the null-conditionals below pass null for both
            // origin and transaction ID.
            var identificadorFlat = InputParameter?.Flat;

            // Only sub3, the process step and the status differ from the proximity screen's
            // payload, which reports "2 buscar centro" as step 2.
            return new DataLayerBuilder()
                .WithSubsections(
                    sub1: "seguros",
                    sub2: "asistencia dental",
                    sub3: "1 tipo de busqueda",
                    sub4: "")
                .WithProductType("seguros")
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                .WithProcessName("asistencia dental")
                .WithProcessOrigin(identificadorFlat?.ProcessOrigin)
                .WithTransactionID(identificadorFlat?.TransactionId)
                .Build();
        }
        #endregion
    }
}
