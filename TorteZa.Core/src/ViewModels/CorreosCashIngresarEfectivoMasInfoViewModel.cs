/*
 * Fills an information screen about paying cash in. It loads an image, the minimum and maximum
 * amount per operation written into a localized text, and an information text taken from the
 * Correos Cash manager. Initialize starts both manager requests together and builds the texts only
 * after both have finished. Any failure while loading goes to HandleTalvotixError with true. The
 * back gesture and the Volver command both close the screen the same way.
 */
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Info screen for paying cash in at a post office: shows the deposit amount limits and extra
    /// information from the Correos Cash manager.
    /// </summary>
    public class CorreosCashIngresarEfectivoMasInfoViewModel : BaseWizardViewModel
    {
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The image is fetched first and awaited on its own, so if it fails the manager
                // calls are never made.
                RutaImagen = await ObtenerImagen("correoscasmasinfoingresardinero");

                ICorreosCashManager correosCashManager = MvvmCross.Mvx.IoCProvider.Resolve<ICorreosCashManager>();
                Task<GetParametrosIngresoCorreosCashResponse> importesTask = correosCashManager.GetParametrosIngreso();
                Task<GetRecursosCorreosCashResponse> recursosTask = correosCashManager.GetRecursosCorreosCash();
                // Both requests were started before this await, so they run at the same time.
                // WhenAll faults if either one fails, and the catch below handles that. The two
                // awaits that follow only read results that are already complete.
                await Task.WhenAll([importesTask, recursosTask]);
                var importes = await importesTask;
                var recursos = await recursosTask;
                // The localized text is a format string. The minimum amount fills its first
                // placeholder and the maximum fills the second. Each value is converted to double
                // and wrapped with the euro sign.
                Limites = string.Format(GetLocalizedText("Limites"), new AmountViewModel(Convert.ToDouble(importes.ParametrosIngreso.ImporteMinimoOperacion), "€"), new AmountViewModel(Convert.ToDouble(importes.ParametrosIngreso.ImporteMaximoOperacion), "€"));
                SaberMas = string.Format(GetLocalizedText("SaberMas"), recursos.Informacion);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs on both success and failure, so the busy indicator never stays on.
                IsBusy = false;
            }
        }

        byte[] rutaImagen;
        public byte[] RutaImagen { get => rutaImagen; set => SetProperty(ref rutaImagen, value); }
        string limites;
        public string Limites { get => limites; set => SetProperty(ref limites, value); }
        string saberMas;
        public string SaberMas { get => saberMas; set => SetProperty(ref saberMas, value); }

        public override async Task OnBackNavigation()
        {
            // Back navigation reuses the Volver command, so both paths close the screen and report
            // errors in the same way.
            await VolverCommand.ExecuteAsync();
        }

        IMvxAsyncCommand volverCommand;
        /// <summary>
        /// Built on first access and then reused for the lifetime of the view model.
        /// </summary>
        public IMvxAsyncCommand VolverCommand => volverCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverCommand());

        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                // A failure to close is reported with false, while a loading failure in Initialize
                // passes true.
                await HandleTalvotixError(ex, false);
            }
        }
    }
}
