/*
 * Drives a wizard error screen whose Initialize fills Title and Descripcion from localized texts,
 * choosing the description from the argument's Multiple flag and its ComerciosRevocadosParcial
 * text. IsBusy is held true while the texts are built, and any exception goes to
 * HandleTalvotixError. The screen has two exits: IrInicioCommand sends a RootViewPresentationHint,
 * while back navigation opens BizumHomeViewModel.
 */
using TorteZa.Core.JaltatixManagers.BizumID;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{ 
    public class BizumIDEliminarComercioBizumErrorViewModel : BaseReturnableWizardViewModel<BizumIDEliminarComercioBizumErrorViewModelArgs>
    {

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public BizumIDEliminarComercioBizumErrorViewModel()
        {
        }

        /// <summary>
        /// Base initialization runs first and outside the try, so only failures in the text
        /// building reach HandleTalvotixError; IsBusy is cleared in finally whether or not that
        /// succeeds.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // A null argument takes the else branch. Example: Multiple true with
                // ComerciosRevocadosParcial "A, B" gives the DescripcionMultiple text with "A, B"
                // in its first placeholder.
                if (InputParameter != null && InputParameter.Multiple)
                {
                    Descripcion = !string.IsNullOrEmpty(InputParameter?.ComerciosRevocadosParcial) ? string.Format(GetLocalizedText("DescripcionMultiple"), InputParameter?.ComerciosRevocadosParcial) : string.Format(GetLocalizedText("DescripcionMultiple"), string.Empty);
                }
                else
                {
                    Descripcion = !string.IsNullOrEmpty(InputParameter?.ComerciosRevocadosParcial) ? string.Format(GetLocalizedText("Descripcion"), InputParameter?.ComerciosRevocadosParcial) : string.Format(GetLocalizedText("DescripcionMultiple"), string.Empty);
                }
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

        private string _Titulo;
        public string Titulo
        {
            get { return _Titulo; }
            set { SetProperty(ref _Titulo, value); }
        }

        private string _Descripcion;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { SetProperty(ref _Descripcion, value); }
        }

        private IMvxCommand _irInicioCommand;
        /// <summary>
        /// Created on first read and reused afterwards, so bindings always see the same command
        /// instance.
        /// </summary>
        public IMvxCommand IrInicioCommand =>
            _irInicioCommand ?? (_irInicioCommand = new MvxCommand(IrInicioCommandExecute));

        private void IrInicioCommandExecute()
        {
            _navigationService.ChangePresentation(new RootViewPresentationHint(animated: true));
        }

        public override async Task OnBackNavigation()
        {
            await _navigationService.Navigate<BizumHomeViewModel>();
        }
    }
}
