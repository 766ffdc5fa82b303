/*
 * Shows the dental insurance card screen. Initialize loads the image keyed "segurodentaltarjeta"
 * into RutaImagen and formats the shipping address from DatosSeguroDental into Direccion. Both
 * VolverAtrasCommand and OnBackNavigation close this view model through the navigation service.
 * Unlike the other steps, it returns false for IsNonReturnableCheckpoint.
 */
using Duende.IdentityModel.OidcClient;
using TorteZa.Core.Managers;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionDentalInformacionTarjetaViewModel : BaseReturnableWizardViewModel<ContratacionDentalInformacionTarjetaViewModelArgs>
    {
        #region Propiedades no observables
        #endregion

        #region Propiedades de binding
        /// <summary>
        /// Holds the image bytes returned by ObtenerImagen, not a path.
        /// </summary>
        private byte[] _rutaImagen;
        private string _Direccion;
        #endregion

        #region Comandos
        private IMvxAsyncCommand _VolverAtrasCommand;
        #endregion

        protected override bool IsNonReturnableCheckpoint
        {
            get { return false; }
        }

        public override bool UsarAspaParaCancelar
        {
            get { return true; }
        }

        #region Constructores
        public ContratacionDentalInformacionTarjetaViewModel() : base()
        {

        }
        #endregion

        #region Overrides

        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                RutaImagen = await ObtenerImagen("segurodentaltarjeta");
                // Missing parts format as empty strings, so the separators always remain. For
                // example, "Calle", "Mayor", "3", "28001", "Madrid", "Madrid" gives "Calle Mayor
                // 3, 28001, Madrid, Madrid".
                Direccion = string.Format("{0} {1} {2}, {3}, {4}, {5}", 
                    InputParameter?.DatosSeguroDental?.TipoVia,
                    InputParameter?.DatosSeguroDental?.NombreVia,
                    InputParameter?.DatosSeguroDental?.NumeroPiso, 
                    InputParameter?.DatosSeguroDental?.CodigoPostal,
                    InputParameter?.DatosSeguroDental?.Poblacion,
                    InputParameter?.DatosSeguroDental?.Provincia);
            }
            catch (Exception ex)
            {
                // With navigateBack: true, a failure to load the image or build the address is
                // handled as a reason to leave the screen.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

    #endregion


        #region Propiedades observables y comandos

        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }
        public string Direccion
        {
            get => _Direccion;
            set => SetProperty(ref _Direccion, value);
        }

        public IMvxAsyncCommand VolverAtrasCommand => _VolverAtrasCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAtrasCommand(), () => CanExecuteVolverAtrasCommand());

        private async Task ExecuteVolverAtrasCommand()
        {
            try
            {
                // Closes only this view model; errors from closing go to HandleTalvotixError.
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

        /// <summary>
        /// System back navigation takes the same close path as the explicit back command.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAtrasCommand();
        }
        #endregion
    }
}
