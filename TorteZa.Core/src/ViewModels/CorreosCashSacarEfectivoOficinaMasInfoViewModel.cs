/*
 * Fills an information screen with an image loaded by a fixed key, the minimum and maximum
 * operation amounts from ParametrosEnvioOficina, and the Informacion text of the resources. The
 * image is awaited first; then the send parameters and resources are requested in parallel and
 * formatted into Limites and SaberMas. Back navigation and VolverCommand both close this view
 * model.
 */
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using MvvmCross.Commands;
using MvvmCross.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashSacarEfectivoOficinaMasInfoViewModel : BaseWizardViewModel
    {
        #region Constructor
        public CorreosCashSacarEfectivoOficinaMasInfoViewModel()
        {
        }
        #endregion

        #region Inicializar
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                RutaImagen = await ObtenerImagen("correoscasmasinfoingresardinero");

                ICorreosCashManager correosCashManager = MvvmCross.Mvx.IoCProvider.Resolve<ICorreosCashManager>();
                // Both requests start before either is awaited, so they run concurrently. WhenAll
                // rethrows the first failure, which reaches the catch, and the awaits after it
                // only read the finished results.
                Task<GetParametrosEnvioCorreosCashResponse> importesTask = correosCashManager.GetParametrosEnvio();
                Task<GetRecursosCorreosCashResponse> recursosTask = correosCashManager.GetRecursosCorreosCash();
                await Task.WhenAll([importesTask, recursosTask]);
                var importes = await importesTask;
                var recursos = await recursosTask;
                // Uses the office limits, not the home ones; each bound becomes a double wrapped
                // in an AmountViewModel with €, so for example a minimum of 20 and a maximum of
                // 1000 fill the two placeholders as 20.0 and 1000.0.
                Limites = string.Format(GetLocalizedText("Limites"), new AmountViewModel(Convert.ToDouble(importes.ParametrosEnvioOficina.ImporteMinimoOperacion), "€"), new AmountViewModel(Convert.ToDouble(importes.ParametrosEnvioOficina.ImporteMaximoOperacion), "€"));
                SaberMas = string.Format(GetLocalizedText("SaberMas"), recursos.Informacion);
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

        #region Propiedades
        byte[] rutaImagen;
        public byte[] RutaImagen { get => rutaImagen; set => SetProperty(ref rutaImagen, value); }
        string limites;
        public string Limites { get => limites; set => SetProperty(ref limites, value); }
        string saberMas;
        public string SaberMas { get => saberMas; set => SetProperty(ref saberMas, value); }

        #endregion

        #region Métodos
        /// <summary>
        /// Routes back navigation through VolverCommand, so both paths close this view the same
        /// way.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverCommand.ExecuteAsync();
        }
        #endregion

        #region Commands
        IMvxAsyncCommand volverCommand;
        public IMvxAsyncCommand VolverCommand => volverCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverCommand(), CanExecuteVolverCommand);

        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteVolverCommand()
        {
            return true;
        }
        #endregion
    }
}
