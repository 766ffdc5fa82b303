using System;
using System.Threading.Tasks;
using MvvmCross;
using TorteZa.Core.JaltatixManagers.Consentimientos;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Final screen of the consent wizard: fetches the receipt of the signed operation and keeps it
    /// as a PDF file that the customer can share.
    /// </summary>
    public class ConsentimientosTGSSConfirmacionViewModel : BaseWizardViewModel<ConsentimientosTGSSConfirmacionViewModelArgs>
    {
        private string _filepath;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                var justificante = await Mvx.IoCProvider.Resolve<IConsentimientosManager>()
                    .JustificanteOperacionConsentimientos(new Guid(InputParameter.IdOperacion));
                Filepath = await Mvx.IoCProvider.Resolve<IDocumentManager>()
                    .SaveFileFromByteArray(justificante.Documento, $"{justificante.NombreDocumento}.pdf");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Filepath
        {
            get => _filepath;
            set => SetProperty(ref _filepath, value);
        }

        /// <summary>
        /// The consent is signed, so leaving goes back to the root screen without asking.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
    }

    public class ConsentimientosTGSSConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public string IdOperacion { get; set; }
    }
}
