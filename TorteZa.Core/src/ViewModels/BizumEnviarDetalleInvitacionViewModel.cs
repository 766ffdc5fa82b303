/*
 * Invitation detail screen in the send flow that leads to signing. Initialize formats a message
 * with the first validated recipient's alias. Continuar passes the operation data and the earlier
 * analysis result on to the signing screen, marked as an invitation, while Cancelar resets to the
 * root view. The args class carries those two inputs in from the previous step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this screen; ContinuarCommand passes both values on to the signing step unchanged.
    /// </summary>
    public class BizumEnviarDetalleInvitacionViewModelArgs : BaseViewModelArgs
    {
        public BizumDatosOperacionItemViewModel DatosOperacion { get; set; }

        public AnalizarPagoBizumResponse ResultAnalizarBizum { get; set; }
    }

    public class BizumEnviarDetalleInvitacionViewModel : BaseReturnableWizardViewModel<BizumEnviarDetalleInvitacionViewModelArgs>
    {
        #region Implementación BaseReturnableWizardViewModel
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => false;

        public override bool UsarSoloFlechaAtras => true;
        #endregion

        #region Métodos    
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // Only the first validated recipient is used. An empty or null list throws here
                // and lands in the catch, whose handler is called with navigateBack true, unlike
                // the commands below.
                Mensaje = string.Format(GetLocalizedText(nameof(Mensaje)), InputParameter.DatosOperacion.DestinatariosValidados[0].Alias);


            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Propiedades
        public string Mensaje
        {
            get => _Mensaje;
            set => SetProperty(ref _Mensaje, value);
        }

        string _Mensaje;
        #endregion

        #region ContinuarCommand
        public MvvmCross.Commands.IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Created on first access and cached; CanExecute returns true every time.
                _ContinuarCommand = _ContinuarCommand ?? new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
                return _ContinuarCommand;
            }
        }
        MvvmCross.Commands.IMvxAsyncCommand _ContinuarCommand;

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Marks the operation as an invitation for the signing step. The other two values
                // are copied from this screen's input and become null if the input is null.
                var viewModelArgs = new BizumEnviarFirmaViewModelArgs
                {
                    DatosOperacion = this.InputParameter?.DatosOperacion,
                    ResultAnalizarBizum = this.InputParameter?.ResultAnalizarBizum,
                    EsInvitacion = true
                };

                await this._navigationService.Navigate<BizumEnviarFirmaViewModel, BizumEnviarFirmaViewModelArgs>(viewModelArgs);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
        #endregion

        #region CancelarCommand
        public MvvmCross.Commands.IMvxAsyncCommand CancelarCommand
        {
            get
            {
                _CancelarCommand = _CancelarCommand ?? new MvvmCross.Commands.MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand());
                return _CancelarCommand;
            }
        }
        MvvmCross.Commands.IMvxAsyncCommand _CancelarCommand;

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Leaves the flow by resetting navigation to the root view without animation.
                await this._navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, navigateBack: false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
        #endregion

    }
}
