/*
 * Entry screen of the workshop search. Initialize loads the localized title and an image. It then
 * checks whether any policy returned by GetSegurosRiesgoCyvelin is of type AUTO; if none is, it
 * shows an alert and closes the screen. Three commands open the glass, verifier or bodywork
 * screens. Each passes a TipoTaller, a localized title and the incoming Flat. The data layer
 * reports step 1 with an initiated status.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Linq;
using static TorteZa.Core.JaltatixManagers.CuadroTalleresManager;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Adds no members. Flat, read through InputParameter, comes from the base argument type.
    /// </summary>
    public class CuadroTalleresWelcomeViewModelArgs : BaseViewModelArgs
    {
    }
    public class CuadroTalleresWelcomeViewModel : BaseWizardViewModel<CuadroTalleresWelcomeViewModelArgs>
    {
        public CuadroTalleresWelcomeViewModel()
        {

        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // An empty policy list makes the check below false, which leads to the alert and
                // the close.
                var seguros = await MvvmCross.Mvx.IoCProvider.Resolve<ISegurosManager>().GetSegurosRiesgoCyvelin();
                var haySeguroAuto = seguros.Any(s =>s.TipoSeguro== Core.Models.TipoSeguro.AUTO);
                // The image is loaded before the policy check, so it is fetched even when the
                // screen is about to close.
                RutaImagen = await ObtenerImagen("tallereswelcome");
                if (!haySeguroAuto)
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("NoHaySegurosActivos"), Title, GetLocalizedSharedText("Aceptar"));
                    // Closes this screen only after the alert call completes. Any exception in
                    // this block goes to HandleTalvotixError with the same flag Initialize uses
                    // elsewhere.
                    await _navigationService.Close(this);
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

        /// <summary>
        /// Holds the image bytes returned by ObtenerImagen, despite the property's name.
        /// </summary>
        private byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }
        private IMvxAsyncCommand seleccionarTallerLunasCommand;
        public IMvxAsyncCommand SeleccionarTallerLunasCommand => seleccionarTallerLunasCommand ?? (seleccionarTallerLunasCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTipoTallerCommand()));
        /// <summary>
        /// Opens the glass-workshop screen with TipoTaller.Lunas.
        /// </summary>
        private async Task ExecuteSeleccionarTipoTallerCommand()
        {
            var args = new CuadroTalleresLunasViewModelArgs
            {
                TipoTaller = TipoTaller.Lunas,
                Title = GetLocalizedText("Lunas"),
                Flat = InputParameter?.Flat

            };
            await _navigationService.Navigate<CuadroTalleresLunasViewModel, CuadroTalleresLunasViewModelArgs>(args);
        }
        private IMvxAsyncCommand seleccionarTallerVerificadoresCommand;
        public IMvxAsyncCommand SeleccionarTallerVerificadoresCommand => seleccionarTallerVerificadoresCommand ?? (seleccionarTallerVerificadoresCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTallerVerificadoresCommand()));
        /// <summary>
        /// Opens CuadroTalleresVerificadoresViewModel with TipoTaller.Verificadores. That screen
        /// hands this type to the shared manager.
        /// </summary>
        private async Task ExecuteSeleccionarTallerVerificadoresCommand()
        {
            var args = new CuadroTalleresVerificadoresViewModelArgs
            {
                TipoTaller = TipoTaller.Verificadores,
                Title = GetLocalizedText("Verificadores"),
                Flat = InputParameter?.Flat
            };
            await _navigationService.Navigate<CuadroTalleresVerificadoresViewModel, CuadroTalleresVerificadoresViewModelArgs>(args);
        }
        private IMvxAsyncCommand seleccionarTallerCarroceriaCommand;
        public IMvxAsyncCommand SeleccionarTallerCarroceriaCommand => seleccionarTallerCarroceriaCommand ?? (seleccionarTallerCarroceriaCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTallerCarroceriaCommand()));
        /// <summary>
        /// Opens the bodywork screen with TipoTaller.Carroceria.
        /// </summary>
        private async Task ExecuteSeleccionarTallerCarroceriaCommand()
        {
            var args = new CuadroTalleresCarroceriasViewModelArgs
            {
                TipoTaller = TipoTaller.Carroceria,
                Title = GetLocalizedText("Carroceria"),
                Flat = InputParameter?.Flat
            };
            await _navigationService.Navigate<CuadroTalleresCarroceriasViewModel, CuadroTalleresCarroceriasViewModelArgs>(args);
        }


        /// <summary>
        /// Step 1 of the analytics data layer. It has no process term and empty later subsections,
        /// because no workshop type has been chosen yet.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new DataLayerBuilder().WithSubsections("seguros","talleres", "1 tipo de busqueda", "", "", "").WithProductType("seguros")
               .WithProcessStep("1")
               .WithProcessType("operativa cliente")
               .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
               .WithProcessName("talleres auto")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
               .Build();
        }
    }
}
