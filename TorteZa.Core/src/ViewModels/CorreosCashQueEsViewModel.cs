/*
 * Drives an informational screen about Correos Cash. Initialize sets the title, loads an image by
 * key and fetches resources from the manager to fill the "learn more" text. Any error in these
 * steps goes to HandleTalvotixError with true as its second argument, and IsBusy is cleared in
 * finally. Back navigation runs VolverCommand, which closes this view model. GenerarDataLayer
 * builds the analytics page data, including the process origin from Flat when it is present.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public  class CorreosCashQueEsViewModel : BaseWizardViewModel<CorreosCashQueEsViewModelArgs>
    {

        private byte[] _rutaImagen;
        private string _saberMas;

        public CorreosCashQueEsViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The image is held as raw bytes for the view to bind to.
                RutaImagen = await ObtenerImagen("correoscashacercade");

                GetRecursosCorreosCashResponse result = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().GetRecursosCorreosCash();

                // Inserts result.Informacion into the localized format string. A null result
                // throws here and ends up in the catch, so SaberMas stays unset.
                SaberMas = string.Format(GetLocalizedText("SaberMas"), result.Informacion);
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

        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }

        public string SaberMas
        {
            get { return _saberMas; }
            set { SetProperty(ref _saberMas, value); }
        }

        

        /// <summary>
        /// The system back gesture and the back command both close this screen the same way.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await VolverCommand.ExecuteAsync();
        }

        private IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(async () => await ExecuteVolverCommand(), CanExecuteVolverCommand));
        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService!.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }

        /// <summary>
        /// The page is tagged under the "que es correos cash" subsection. A null input or Flat only
        /// leaves the origin empty.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            var result = new DataLayerBuilder()
             .WithSubsections("cuentas", "correos cash", "que es correos cash", "", "", "")
             .WithProductType("cuentas")
             .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
             .Build();

            return result;
        }
    }
}
