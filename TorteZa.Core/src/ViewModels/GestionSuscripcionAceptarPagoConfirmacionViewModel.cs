/*
 * Shows the success step after a subscription payment is accepted. Initialize sets the title and a
 * description built from the localized Descripcion template and the subscription name. Both the
 * start command and back navigation send the navigation stack to the root view with an animated
 * RootViewPresentationHint. The screen is a non-returnable checkpoint.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class GestionSuscripcionAceptarPagoConfirmacionViewModelArgs
    {
        public string Nombre { get; set; }
    }

    public class GestionSuscripcionAceptarPagoConfirmacionViewModel : BaseReturnableWizardViewModel<GestionSuscripcionAceptarPagoConfirmacionViewModelArgs>
    {
        private string _Descripcion;
        private IMvxCommand _irInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public GestionSuscripcionAceptarPagoConfirmacionViewModel() 
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // string.Format renders a null Nombre, or a missing argument, as an empty string
                // in the template rather than throwing.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter?.Nombre);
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

        public string Descripcion
        {
            get => _Descripcion;
            set => SetProperty(ref _Descripcion, value);
        }

        /// <summary>
        /// The command is built once on first read. It has no can-execute predicate, so it is
        /// always enabled.
        /// </summary>
        public IMvxCommand IrInicioCommand
        {
            get
            {
                _irInicioCommand = _irInicioCommand ?? new MvxCommand(() => IrInicioCommandExecute());
                return _irInicioCommand;
            }
        }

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
