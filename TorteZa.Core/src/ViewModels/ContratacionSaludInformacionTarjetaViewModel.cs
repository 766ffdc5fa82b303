/*
 * Shows the health card step. Initialize loads the card image bytes through ObtenerImagen with a
 * fixed key and builds a one-line postal address from the incoming policy data. Both
 * VolverAtrasCommand and back navigation close just this screen, so the customer returns to the
 * previous step.
 */
using TorteZa.Core.JaltatixManagers.Seguros.Salud;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Only the address fields of DatosSeguroSalud are read here, each through null-conditional
    /// access, so missing data yields blanks instead of an exception.
    /// </summary>
    public class ContratacionSaludInformacionTarjetaViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosSaludItemViewModel DatosSeguroSalud { get; set; }
    }

    /// <summary>
    /// Shows the insurance card image and the postal address the card will be sent to.
    /// </summary>
    public class ContratacionSaludInformacionTarjetaViewModel : BaseReturnableWizardViewModel<ContratacionSaludInformacionTarjetaViewModelArgs>
    {
        public ContratacionSaludInformacionTarjetaViewModel() { }

        /// <summary>
        /// Unlike the other steps, this screen is not a checkpoint; back simply closes it.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// A failure while loading the image or the text is reported with the initialization flag,
        /// and IsBusy is cleared in the finally block.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                // The image is loaded after the title and before the address is built.
                Title = GetLocalizedText("Title");
                // Ruta Imagen.
                RutaImagen = await ObtenerImagen("segurodentaltarjeta");

                // Calculo de la dirección de la tarjeta agregando el código postal
                Direccion = $"{InputParameter?.DatosSeguroSalud?.TipoVia} {InputParameter?.DatosSeguroSalud?.NombreVia} {InputParameter?.DatosSeguroSalud?.NumeroPiso}, {InputParameter?.DatosSeguroSalud?.CodigoPostal}, {InputParameter?.DatosSeguroSalud?.Poblacion}, {InputParameter?.DatosSeguroSalud?.Provincia}";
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

        private byte[] _rutaImagen;

        /// <summary>
        /// Despite the name, this holds the image bytes rather than a path.
        /// </summary>
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set
            {
                SetProperty(ref _rutaImagen, value);
            }
        }

        private string _Direccion;

        /// <summary>
        /// Format is "TipoVia NombreVia NumeroPiso, CodigoPostal, Poblacion, Provincia". If the
        /// args or the data are null, every part is empty and the result is "  , , , ".
        /// </summary>
        public string Direccion
        {
            get => _Direccion;
            set
            {
                SetProperty(ref _Direccion, value);
            }
        }

        IMvxAsyncCommand _VolverAtrasCommand;

        /// <summary>
        /// Cached on first access, so the view binds to a single instance.
        /// </summary>
        public IMvxAsyncCommand VolverAtrasCommand => _VolverAtrasCommand ?? (_VolverAtrasCommand = new MvxAsyncCommand(
             execute: async () =>
             {
                 await ExecuteVolverAtrasCommand();
             },
            canExecute: () =>
            {
                return CanExecuteVolverAtrasCommand();
            }
        ));
        private async Task ExecuteVolverAtrasCommand()
        {
            try
            {
                // Closes only this view model, so the wizard returns to the screen that opened it.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverAtrasCommand()
        {
            return true;
        }
        public override Task OnBackNavigation()
        {
            // Hardware or system back uses the same close path as the on-screen back button.
            return ExecuteVolverAtrasCommand();
        }
    }
}
