/*
 * Shows the success screen after a payment on a direct-debit subscription is denied. It fills a
 * localized description with the subscription name from its input, and its home command and back
 * navigation both send the user to the root view.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class GestionSuscripcionRechazarPagoConfirmacionViewModel : BaseReturnableWizardViewModel<GestionSuscripcionRechazarPagoConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint
        {
            get
            {
                return true;
            }
        }

        public override bool UsarAspaParaCancelar => true;        

        public GestionSuscripcionRechazarPagoConfirmacionViewModel() : base()
        {
            
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // A null input or name formats as an empty string in the Descripcion template.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter?.Nombre);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _Descripcion;
        public string Descripcion
        {
            get { return _Descripcion; }
            set
            {
                SetProperty(ref _Descripcion, value);
            }
        }


        private IMvxCommand _irInicioCommand;
        public IMvxCommand IrInicioCommand => _irInicioCommand ?? (_irInicioCommand = new MvxCommand(IrInicioCommandExecute));
        /// <summary>
        /// The presentation change is started without being awaited, so this synchronous command
        /// returns before the view changes.
        /// </summary>
        private void IrInicioCommandExecute()
        {
            _navigationService.ChangePresentation(new RootViewPresentationHint(true));
        }

        public override Task OnBackNavigation()
        {
            return _navigationService.ChangePresentation(new RootViewPresentationHint(true));   
        }
    }
}
