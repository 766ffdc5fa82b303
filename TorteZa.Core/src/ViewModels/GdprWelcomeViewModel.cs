/*
 * Shows the entry screen of the GDPR wizard. Initialize hides the top toolbar, sets the localized
 * title and loads the image bytes named gdprwelcome inside an IsBusy window, and any error goes to
 * HandleTalvotixError. ContinuarCommand then navigates to GdprModificacionFinalidadesViewModel and
 * reports a navigation failure the same way.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class GdprWelcomeViewModel : BaseReturnableWizardViewModel
    {

        public GdprWelcomeViewModel()
        {
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                // Ocultamos la toolbar superior
                MostrarToolbarSuperior = false;

                #region Textos
                Title = GetLocalizedText("Title");
                #endregion

                #region Atributos

                this.RutaImagen = await ObtenerImagen("gdprwelcome");

                #endregion
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Holds the image bytes returned by ObtenerImagen rather than a path; it stays null until
        /// Initialize has loaded them.
        /// </summary>
        private byte[] _rutaImagen;
        public byte[] RutaImagen { get => _rutaImagen; set => SetProperty(ref _rutaImagen, value); }

        private IMvxAsyncCommand _continuarCommand;

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // No can-execute predicate is given, so the command stays enabled at all times,
                // including while IsBusy is true.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand());
                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                await _navigationService.Navigate<GdprModificacionFinalidadesViewModel>();
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }
    }
}
