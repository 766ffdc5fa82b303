using System;
using System.Threading.Tasks;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using TorteZa.Core.JaltatixManagers.BizumID;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// EliminarComercioBizumConfirmacionViewModelArgs
    /// </summary>
    public class BizumIDEliminarComercioBizumConfirmacionViewModelArgs
    {
        /// <summary>
        /// Indica si es multiple, selecciono mas de 1 comercio
        /// </summary>
        public bool Multiple { get; set; }

        /// <summary>
        /// Concatenado de los comercios revocados que fueron exitosos en caso de error
        /// </summary>
        public string ComerciosRevocadosParcial { get; set; }
    }

    /// <summary>
    /// Clase para gestionar la lógica de la pantalla de Eliminar comercio Bizum Confirmación
    /// </summary>
    public class BizumIDEliminarComercioBizumConfirmacionViewModel : BaseReturnableWizardViewModel<BizumIDEliminarComercioBizumConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Obtiene un valor que indica si el servicio actual es un checkpoint no retornable
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// Gets a value indicating whether this ViewModel uses X cancel button.
        /// </summary>
        public override bool UsarAspaParaCancelar
        {
            get { return true; }
        }

        #region Methods

        /// <summary>
        /// Inicializa la pantalla
        /// 
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                if (InputParameter != null && InputParameter.Multiple)
                {
                    // For multiple merchants the revoked list is inserted when present; otherwise
                    // the same text is formatted with an empty string.
                    Descripcion = !string.IsNullOrEmpty(InputParameter?.ComerciosRevocadosParcial) ? string.Format(GetLocalizedText("DescripcionMultiple"), InputParameter?.ComerciosRevocadosParcial) : string.Format(GetLocalizedText("DescripcionMultiple"), string.Empty);
                    // Returns early so the single-merchant description below does not overwrite
                    // the multiple one; the finally block still clears IsBusy.
                    return;
                }

                // With a list the single-merchant text is used; with none it falls back to the
                // multiple text with an empty placeholder. This path is taken when revoking from
                // the detail screen, which passes no arguments.
                Descripcion = !string.IsNullOrEmpty(InputParameter?.ComerciosRevocadosParcial) ? string.Format(GetLocalizedText("Descripcion"), InputParameter?.ComerciosRevocadosParcial) : string.Format(GetLocalizedText("DescripcionMultiple"), string.Empty);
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

        #endregion Methods

        #region Propertys

        /// <summary>
        /// Descripcion label
        /// </summary>
        private string _Descripcion;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { SetProperty(ref _Descripcion, value); }
        }

        /// <summary>
        /// Command para ir el home
        /// </summary>
        private IMvxCommand _irInicioCommand;
        public IMvxCommand IrInicioCommand
        {
            get
            {
                return _irInicioCommand ?? (_irInicioCommand = new MvxCommand(IrInicioCommandExecute));
            }
        }

        /// <summary>
        /// IrInicioCommandExecute
        /// </summary>
        private void IrInicioCommandExecute()
        {
            // Clears the navigation stack back to the root view instead of pushing a new screen.
            _navigationService.ChangePresentation(new RootViewPresentationHint(true));
        }

        /// <summary>
        /// Back goes to the home screen rather than returning to the detail of a merchant whose
        /// consent was just revoked.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await _navigationService.Navigate<BizumHomeViewModel>();
        }

        #endregion Propertys
    }
}
