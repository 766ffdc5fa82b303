/*
 * Drives the final screen of a successful consent signing. On Initialize it builds the localized
 * title and description, then asks IBizumIdManager for the acceptance receipt of the operation in
 * its input. When bytes come back, it writes them to a file through IDocumentManager and exposes
 * the path in Filepath. The receipt response is kept in a field so GuardarJustificanteCommand can
 * later open it as a PDF without fetching it again. IrInicioCommand and back navigation both close
 * the wizard with the same hint.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using TorteZa.Core.JaltatixManagers.BizumID;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class BizumIDRegistroConfirmacionViewModel : BaseReturnableWizardViewModel<BizumIDRegistroConfirmacionViewModelArgs>
	{
        /// <summary>
        /// Null until Initialize finishes the fetch, and still null if the fetch throws, in which
        /// case the save command does nothing.
        /// </summary>
        ObtenerJustificanteAceptacionConsentimientoBizumIDResponse justificante;
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public BizumIDRegistroConfirmacionViewModel()
		{
		}

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // A non-empty NombreComercio is inserted into the Descripcion template; a null or
                // empty one falls back to the DescripcionCompleta text, which takes no argument.
                Descripcion = !string.IsNullOrEmpty(InputParameter?.NombreComercio) ? string.Format(GetLocalizedText("Descripcion"), InputParameter?.NombreComercio) : GetLocalizedText("DescripcionCompleta");
                // The operation id is parsed into a Guid here; a null or malformed id throws, the
                // catch reports it, and Filepath stays unset.
                justificante = await Mvx.IoCProvider.Resolve<IBizumIdManager>().ObtenerJustificanteAceptacionConsentimientoBizumID(new Guid(InputParameter.IdOperacion));
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                if (justificante != null && justificante.Justificante != null)
                    Filepath = await _documentManager.SaveFileFromByteArray(justificante.Justificante, justificante.NombreDocumento);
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
            get => _Descripcion;
            set => SetProperty(ref _Descripcion, value);
        }

        private IMvxAsyncCommand? _irInicioCommand;

        public IMvxAsyncCommand IrInicioCommand => _irInicioCommand ??= new MvxAsyncCommand(async () =>
        {
            await IrInicioCommandExecute();
        }
        );

        private async Task IrInicioCommandExecute()
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        private string _Filepath;

        public string Filepath
        {
            get => _Filepath;
            set => SetProperty(ref _Filepath, value);
        }

        private IMvxAsyncCommand? _guardarJustificanteCommand;

        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteGuardarJustificanteCommand();
        }
        , () =>
        {
            return CanExecuteGuardarJustificanteCommand();
        }
        );

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // Uses its own busy flag, separate from the IsBusy flag raised during Initialize.
                IsBusyDocumento = true;
                // Works from the bytes held in justificante rather than from Filepath; the file
                // name is NombreDocumento, an underscore, today's local date as eight digits in
                // day, month, year order, then .pdf.
                if (justificante?.Justificante != null)
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(justificante.Justificante, justificante.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificante.NombreDocumento);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Always returns true, so the button is enabled even before the receipt loads; in that
        /// case the command body simply skips the open.
        /// </summary>
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

    }
}
