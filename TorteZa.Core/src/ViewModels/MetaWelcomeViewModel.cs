/*
 * Entry screen of goal account contracting. Prepare supplies an empty argument object so the
 * screen works when it is opened without parameters. Initialize sets the title and creates Flat
 * when it is missing, and ContratarCommand passes that Flat to MetaDetalleViewModel.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Declares no members; it carries only what BaseViewModelArgs defines.
    /// </summary>
    public class MetaWelcomeViewModelArgs : BaseViewModelArgs
    {

    }

    public class MetaWelcomeViewModel : BaseWizardViewModel<MetaWelcomeViewModelArgs>
    {
        public override bool OcultarToolbarInferior => false;

        #region Methods

        #region Object lifecycle        
        public MetaWelcomeViewModel()
        {

        }

        /// <summary>
        /// The parameterless overload forwards a new empty argument object to the typed Prepare, so
        /// InputParameter is set even without navigation arguments.
        /// </summary>
        public override void Prepare()
        {
            //se utiliza en el caso de que se llame directamente al viewmodel (MyPoints viewmodel)
            base.Prepare(new MetaWelcomeViewModelArgs());

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // Creating Flat here means the contract command forwards a PropiedadesFlat
                // instance rather than null.
                if (InputParameter?.Flat == null)
                {
                    InputParameter.Flat = new PropiedadesFlat();
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacionProducto/app/cuenta-metas/");
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Contratar cuenta de metas

        private IMvxAsyncCommand _contratarCommand;
        /// <summary>
        /// Created on first access and cached; its can-execute check always returns true.
        /// </summary>
        public IMvxAsyncCommand ContratarCommand => _contratarCommand ?? (_contratarCommand = new MvxAsyncCommand(async () => { await ExecuteContratarCommand(); }, () => { return CanExecuteContratarCommand(); }));

        private async Task ExecuteContratarCommand()
        {
            try
            {
                // Only Flat is forwarded to the detail step.
                MetaDetalleViewModelArgs metaDetalleViewModelArgs = new MetaDetalleViewModelArgs { 
                    Flat = InputParameter?.Flat
                };
                await this._navigationService.Navigate<MetaDetalleViewModel, MetaDetalleViewModelArgs>(metaDetalleViewModelArgs);
            }
            catch (Exception ex)
            {
                // Navigation failures pass false, unlike the true passed during Initialize.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacionProducto/app/cuenta-metas/");
            }
        }

        private bool CanExecuteContratarCommand()
        {
            return true;
        }
        #endregion

        #endregion

    }
}
